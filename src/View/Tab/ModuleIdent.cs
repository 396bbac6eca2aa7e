using UIConfigurator.Misc;

namespace UIConfigurator.View.Tab
{
    /// <summary>
    /// A processor's firmware version and module id (a Model.ModuleId value).
    /// </summary>
    public class ModuleIdent
    {
        public FwVersion Version { get; set; }

        public byte Id { get; private set; }

        public ModuleIdent(FwVersion version, byte id)
        {
            Version = version;
            Id = id;
        }
    }
}
