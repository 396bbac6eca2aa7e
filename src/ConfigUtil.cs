/*
 * Fills WinForms controls from a module's Config registers, shaped by a set of constraint strings
 * keyed by register id. Each method first resets its controls, then finds the register's
 * definition in the module block by id. It then asks Util.FindConstraint for a constraint result
 * and picks a label from the constraint alias, the register alias or the split id name. An empty
 * label hides the control. ConfigUpdateType decides whether the shown value is kept, set to a
 * default or read from the register, and UpdateMisc handles one masked bit of a register.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Const = UIConfigurator.Misc.Const;
using UIConfigurator.Model;
using System.Linq;
using System.Xml.Schema;
using UIConfigurator.Misc;

namespace UIConfigurator
{
  public static class ConfigUtil
  {
    /// <summary>
    /// Tag and Enabled are cleared before the register lookup, so when the module lacks the
    /// register the box ends up disabled with a null Tag, and its old items and text stay.
    /// </summary>
    public static void UpdateComboBox(Label label, ComboBox comboBox, Module module, ModuleBlock moduleBlock, RegisterId registerId, Const.ConfigUpdateType configUpdateType, Dictionary<RegisterId, string> configConstraints)
    {
      comboBox.Tag = null;
      comboBox.Enabled = false;
      if (!module.GetRegister(BlockId.Config, registerId, out Register register))
      {
        return;
      }
      comboBox.Tag = register;
      comboBox.Items.Clear();
      comboBox.Text = string.Empty;
      comboBox.SelectedIndex = -1;
      comboBox.Visible = true;
      // The result is used without a null check, so the block must define a register with this id.
      var moduleRegister = moduleBlock.Registers.Find(x => x.Id == register.Id);
      if (moduleRegister.Id == RegisterId.ModuleType)
      {
        // The BaseType entry must exist or the indexer throws; its text is split on dots and the
        // second part is taken, so "A.B" gives "B".
        var baseType = configConstraints[RegisterId.BaseType].Split('.')[1];
        comboBox.Items.AddRange(Util.GetModuleTypesFromBase(baseType));
      }
      else
      {
        foreach (var en in moduleRegister.Enums)
        {
          // An enum value is offered unless its own constraint result is Exclude; both NoMatch and
          // Include keep it.
          var cr = Util.FindConstraint(configConstraints, en.Constraints, out Constraint constraint);
          if (cr != Const.ConstraintResult.Exclude)
          {
            comboBox.Items.Add(en.Value);
          }
        }
      }
      // c is the register-level result, and its constraint's alias takes priority over the
      // register's own alias.
      var c = Util.FindConstraint(configConstraints, moduleRegister.Constraints, out Constraint registerConstraint);
      if (registerConstraint != null && registerConstraint.Alias != null)
      {
        label.Text = registerConstraint.Alias;
      }
      else if (moduleRegister.Alias != null)
      {
        label.Text = moduleRegister.Alias;
      }
      else
      {
        label.Text = Util.SplitCamelCase(moduleRegister.Id.ToString());
      }
      // A label resolved to an empty string, for instance an empty alias, hides the register
      // entirely.
      if (label.Text == string.Empty)
      {
        comboBox.Visible = false;
        comboBox.SelectedIndex = -1;
        return;
      }
      // With NoMatch or Exclude the first item is shown and the box stays disabled.
      if (c == Const.ConstraintResult.NoMatch || c == Const.ConstraintResult.Exclude)
      {
        comboBox.SelectedIndex = 0;
        return;
      }
      // A single choice stays disabled because there is nothing to pick; ModuleType is the one
      // register made editable regardless of item count.
      if (comboBox.Items.Count > 1 || moduleRegister.Id == RegisterId.ModuleType)
      {
        comboBox.Enabled = true;
      }
      switch (configUpdateType)
      {
        case Const.ConfigUpdateType.ValueUnchanged:
          break;
        case Const.ConfigUpdateType.ValueDefault:
          if (string.IsNullOrEmpty(moduleRegister.Default))
          {
            comboBox.SelectedIndex = 0;
            break;
          }
          else
          {
            // Errors from selecting the default are swallowed, so a bad default leaves whatever
            // selection the assignment produced.
            try
            {
              comboBox.SelectedItem = moduleRegister.Default;
            }
            catch (Exception) { }
          }
          break;
        case Const.ConfigUpdateType.ValueRegister:
          // The decoded register value is written as text rather than matched to an index.
          comboBox.Text = register.DecodeToString();
          break;
      }
    }

    /// <summary>
    /// The mask doubles as the Id of the bit definition in Bits2, and the register's value is read
    /// only in ValueRegister mode.
    /// </summary>
    public static void UpdateMisc(Register register, byte mask, Control functionGroup, ModuleBlock moduleBlock, RadioButton optOff, RadioButton optOn, Const.ConfigUpdateType configUpdateType, Dictionary<RegisterId, string > configConstraints)
    {
      functionGroup.Visible = false;
      functionGroup.Enabled = false;
      optOff.Visible = false;
      optOn.Visible = false;
      optOff.TabStop = false;
      optOn.TabStop = false;
      var moduleRegister = moduleBlock.Registers.Find(x => x.Id == register.Id);
      var dec = moduleRegister.Bits2.Find(en => en.Id == mask);
      // With no definition, or no labels, Off is checked while everything stays hidden, so the bit
      // reads as 0.
      if (dec == null)
      {
        optOff.Checked = true;
        return;
      }
      if (string.IsNullOrEmpty(dec.ValueLo) && string.IsNullOrEmpty(dec.ValueHi))
      {
        optOff.Checked = true;
        return;
      }
      functionGroup.Text = dec.Function;
      optOff.Text = dec.ValueLo;
      optOn.Text = dec.ValueHi;
      Const.ConstraintResult cr = Util.FindConstraint(configConstraints, dec.Constraints, out Constraint constraint);
      // Exclude shows the group disabled with only Off visible and checked, which pins the bit to
      // 0.
      if (cr == Const.ConstraintResult.Exclude)
      {
        functionGroup.Visible = true;
        optOff.Checked = true;
        optOff.Visible = true;
        return;
      }
      // With Include, the constraint's labels replace the bit's own; a label it does not give
      // stays the bit's own.
      if (cr == Const.ConstraintResult.Include)
      {
        if (constraint.ValueLo != null || constraint.ValueHi != null)
        {
          if (constraint.ValueLo != null && constraint.ValueHi == null)
          {
            optOff.Text = constraint.ValueLo;
          }
          else if (constraint.ValueLo == null && constraint.ValueHi != null)
          {
            optOn.Text = constraint.ValueHi;
          }
          else
          {
            optOff.Text = constraint.ValueLo;
            optOn.Text = constraint.ValueHi;
          }
        }
      }
      // One label shows the group but leaves it disabled, and both labels enable it; with ValueLo
      // "Off" and ValueHi "" only Off is shown, and it cannot be changed.
      if (optOff.Text != string.Empty || optOn.Text != string.Empty) functionGroup.Visible = true;
      if (optOff.Text != string.Empty && optOn.Text != string.Empty) functionGroup.Enabled = true;
      if (optOff.Text != string.Empty) optOff.Visible = true;
      if (optOn.Text != string.Empty) optOn.Visible = true;
      if (functionGroup.Visible)
      {
        switch (configUpdateType)
        {
          case Const.ConfigUpdateType.ValueUnchanged:
            break;
          case Const.ConfigUpdateType.ValueDefault:
            // Default prefers Off whenever it has a label, otherwise On.
            if (optOff.Text != string.Empty)
            {
              optOff.Checked = true;
            }
            else if (optOn.Text != string.Empty)
            {
              optOn.Checked = true;
            }
            break;
          case Const.ConfigUpdateType.ValueRegister:
            // register.ToString() must give a decimal byte; a value of 5 with mask 0x04 gives 4,
            // so On is checked, and with mask 0x02 it gives 0, so Off is checked.
            if ((Convert.ToByte(register.ToString()) & mask) == 0x00)
            {
              optOff.Checked = true;
            }
            else
            {
              optOn.Checked = true;
            }
            break;
        }
      }
    }

    public static void UpdateNumericUpDown(Label label, NumericUpDown numericUpDown, Module module, ModuleBlock moduleBlock, RegisterId registerId, Const.ConfigUpdateType configUpdateType, Dictionary<RegisterId, string> configConstraints)
    {
      decimal value = 0;
      numericUpDown.Tag = null;
      numericUpDown.Enabled = false;
      numericUpDown.Visible = true;
      // Limits and format are reset only when a new value will be set; Minimum goes to MinValue
      // first so that assigning 0 stays in range.
      if (configUpdateType != Const.ConfigUpdateType.ValueUnchanged)
      {
        numericUpDown.Minimum = decimal.MinValue;
        numericUpDown.Maximum = decimal.MaxValue;
        numericUpDown.DecimalPlaces = 0;
        numericUpDown.ThousandsSeparator = true;
        numericUpDown.Value = 0M;
      }
      // A missing register leaves the control visible but disabled with a null Tag.
      if (!module.GetRegister(BlockId.Config, registerId, out Register register))
      {
        return;
      }
      numericUpDown.Tag = register;
      var moduleRegister = moduleBlock.Registers.Find(x => x.Id == register.Id);
      Const.ConstraintResult cr = Util.FindConstraint(configConstraints, moduleRegister.Constraints, out Constraint constraint);
      if (constraint != null && constraint.Alias != null)
      {
        label.Text = constraint.Alias;
      }
      else if (moduleRegister.Alias != null)
      {
        label.Text = moduleRegister.Alias;
      }
      else
      {
        label.Text = Util.SplitCamelCase(moduleRegister.Id.ToString());
      }
      if (label.Text == string.Empty)
      {
        numericUpDown.Visible = false;
        numericUpDown.Value = 0;
        return;
      }
      // NoMatch or Exclude shows 0 with the control disabled.
      if (cr == Const.ConstraintResult.NoMatch || cr == Const.ConstraintResult.Exclude)
      {
        numericUpDown.Value = 0;
        return;
      }
      if (constraint == null)
      {
        value = 0;
      }
      else if (constraint.Min.Equals(constraint.Max))
      {
        numericUpDown.DecimalPlaces = moduleRegister.Dp;
        value = Convert.ToDecimal(constraint.Default);
      }
      else
      {
        numericUpDown.DecimalPlaces = moduleRegister.Dp;
        numericUpDown.Minimum = constraint.Min;
        numericUpDown.Maximum = constraint.Max;
        numericUpDown.Increment = constraint.Inc;
        numericUpDown.Enabled = true;
        switch (configUpdateType)
        {
          case Const.ConfigUpdateType.ValueDefault:
            // The constraint's default wins over the register's; if neither exists, value stays 0.
            if (constraint.Default != null)
            {
              value = Convert.ToDecimal(constraint.Default);
            }
            else if (moduleRegister.Default != null)
            {
              value = Convert.ToDecimal(moduleRegister.Default);
            }
            break;
          case Const.ConfigUpdateType.ValueRegister:
            // The register's text is parsed as a decimal.
            value = Convert.ToDecimal(register.ToString());
            break;
          case Const.ConfigUpdateType.ValueUnchanged:
          default:
            // ValueUnchanged and any other type carry the control's current value through the new
            // limits.
            value = numericUpDown.Value;
            break;
        }
      }
      // Every path reaching here hands its value to Util.SetLimitNumericUpDown instead of
      // assigning Value; the early returns above set Value themselves.
      Util.SetLimitNumericUpDown(numericUpDown, value);
    }
  }
}
