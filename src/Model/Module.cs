/*
 * Represents one device module as a set of blocks, built first from the shared common description
 * and then from the description for the module's own type. Lookups go module, then block id, then
 * register id. A missing entry is reported as a false result, a null or an empty string rather
 * than an exception. Received messages are routed by their operation code to a block, and edits
 * from the user interface reach a single register as a string. Change tracking is aggregated
 * across all blocks, so callers can tell whether anything writable was edited.
 */
using System.Collections.Generic;

using UIConfigurator.Misc;
using static UIConfigurator.Misc.Const;
using UIConfigurator.Comms.Cpts;

namespace UIConfigurator.Model
{
    public class Module
    {
        public Dictionary<BlockId, Block> blocks = new Dictionary<BlockId, Block>();

        public byte Node { get; private set; }

        public byte Channel { get; private set; }

        public ModuleType Type { get; private set; }

        public string Name { get; private set; }

        public Module(byte _node, ModuleType moduleType, ModuleComponents moduleComponents)
        {
            Node = _node;
            // Channel is the node number plus one, computed in byte arithmetic, so node 255 yields
            // channel 0.
            Channel = (byte)(Node + 1);
            Type = moduleType;

            ModuleComponent moduleComponentCommon = moduleComponents.Modules.Find(x => x.Id == ModuleType.Common);
            ModuleComponent moduleComponentSpecific = moduleComponents.Modules.Find(x => x.Id == moduleType);
            // Only the type-specific description is checked here; its absence aborts construction.
            if (moduleComponentSpecific == null)
            {
                throw new System.Exception(string.Format("Model.Module create failure: '{0}', Cannot find specific description", moduleType.ToString()));
            }
            Name = moduleType.ToString();

            // Common blocks are added before specific ones; a block id present in both
            // descriptions makes Dictionary.Add throw.
            foreach (ModuleBlock moduleBlock in moduleComponentCommon.Blocks)
            {
                blocks.Add(moduleBlock.Id, new Block(moduleBlock, Node));
            }

            foreach (ModuleBlock moduleBlock in moduleComponentSpecific.Blocks)
            {
                blocks.Add(moduleBlock.Id, new Block(moduleBlock, Node));
            }

            if (moduleType == ModuleType.ACM)
            {
                // ACM doesn't response with status immediately
                Util.SyncModuleStatus(this, ((int)ModuleStatus.Unconfigured).ToString());
            }
        }

        /// <summary>
        /// Keeps the existing blocks, registers and byte layout, and reapplies only the attributes
        /// of the Config block registers that the new type describes. Registers the new description
        /// lacks keep their old attributes, and new entries with no existing register are ignored.
        /// Reapplying attributes also reparses each register's default, which can overwrite its
        /// current value and set Changed. The type is switched last.
        /// </summary>
        public void TransformModuleType(ModuleType moduleType, ModuleComponents moduleComponents)
        {
            ModuleComponent moduleComponentSpecific = moduleComponents.Modules.Find(x => x.Id == moduleType);
            foreach (ModuleRegister moduleRegister in moduleComponentSpecific.Blocks.Find(x => x.Id == BlockId.Config).Registers)
            {
                Register register;
                if (GetRegister(BlockId.Config, moduleRegister.Id, out register))
                {
                    register.UpdateAttributes(moduleRegister);
                }
            }
            Type = moduleType;
        }

        public void Dispose()
        {
            foreach (Block block in blocks.Values)
            {
                block.Dispose();
            }

            blocks.Clear();
        }

        /// <summary>
        /// Falls back to Normal when the Data block has no ModuleStatus register.
        /// </summary>
        public ModuleState GetModuleStatusDecode()
        {
            ModuleState moduleState = ModuleState.Normal;
            Register register;

            if (GetRegister(BlockId.Data, RegisterId.ModuleStatus, out register))
            {
                moduleState = Util.DecodeModuleStatus(register.ToString());
            }

            return moduleState;
        }

        public bool GetBlock(BlockId blockId, out Block block)
        {
            if (blocks.ContainsKey(blockId))
            {
                block = blocks[blockId];
                return true;
            }

            block = null;
            return false;
        }

        public bool GetRegister(BlockId blockId, RegisterId registerId, out Register register)
        {
            Block block;
            if (GetBlock(blockId, out block))
            {
                if (block.GetRegister(registerId, out register))
                {
                    return true;
                }

                register = null;
                return false;
            }

            register = null;
            return false;
        }

        /// <summary>
        /// Returns null when either the block or the register is missing, since the out value is
        /// null after a failed lookup.
        /// </summary>
        public Register GetRegister(BlockId blockId, RegisterId registerId)
        {
            Block block;
            if (GetBlock(blockId, out block))
            {
                Register register;
                block.GetRegister(registerId, out register);
                return register;
            }
            return null;
        }

        /// <summary>
        /// Returns an empty string when the block or register is missing.
        /// </summary>
        public string GetRegisterString(BlockId blockId, RegisterId registerId)
        {
            Block block;
            if (GetBlock(blockId, out block))
            {
                Register register;
                if (block.GetRegister(registerId, out register))
                {
                    return register.ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The message's operation code is used directly as the block id to pick the target block;
        /// unknown codes return false.
        /// </summary>
        public bool UpdateFromComms(Cpt cpt)
        {
            Block block;
            if (GetBlock((BlockId)cpt.Operation, out block))
            {
                return block.UpdateFromComms(cpt);
            }
            return false;
        }

        /// <summary>
        /// Does nothing when the block or register is missing; the register itself decides whether
        /// a read-only or unparseable value is ignored.
        /// </summary>
        public void UpdateFromString(BlockId blockId, RegisterId registerId, string valueStr)
        {
            Block block;
            if (GetBlock(blockId, out block))
            {
                Register register;
                if (block.GetRegister(registerId, out register))
                {
                    register.UpdateFromString(valueStr);
                }
            }
        }

        /// <summary>
        /// True as soon as any block reports a changed writable register.
        /// </summary>
        public bool IsValueChanged()
        {
            foreach (Block block in blocks.Values)
            {
                if (block.IsValueChanged())
                {
                    return true;
                }
            }
            return false;
        }

        public void ClearValueChanged()
        {
            foreach (Block block in blocks.Values)
            {
                block.ClearValueChanged();
            }
        }
    }
}
