namespace settings_exchanger.Structs
{
    /// <summary>
    /// The settings items of one MegaCAD version chosen for a package.
    /// </summary>
    public struct SettingsToExport
    {
        public bool Allstl;
        public bool Dimval;
        public bool Keymapping;
        public bool LastMacFactor;
        public bool PartsList;
        public bool Laygrp;
        public bool LaygrpSw;
        public bool Linetyp;
        public bool Lstyle;
        public bool Material;
        public bool Txtval;
        public bool Menu;
        public bool Views;
        public bool Xhatch;

        /// <summary>
        /// True when at least one item is chosen.
        /// </summary>
        public bool AnyActivated()
        {
            return Allstl || Dimval || Keymapping || LastMacFactor || PartsList || Laygrp || LaygrpSw
                   || Linetyp || Lstyle || Material || Txtval || Menu || Views || Xhatch;
        }
    }
}
