namespace PersonalOrganizer.Properties
{
    /// <summary>
    /// The program's images (blank placeholders), read from Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("PersonalOrganizer.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static global::System.Drawing.Bitmap image(string name)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name);
        }

        internal static global::System.Drawing.Bitmap new_doc { get { return image("new_doc"); } }
        internal static global::System.Drawing.Bitmap open_doc { get { return image("open_doc"); } }
        internal static global::System.Drawing.Bitmap save { get { return image("save"); } }
        internal static global::System.Drawing.Bitmap edit { get { return image("edit"); } }
        internal static global::System.Drawing.Bitmap Unlock { get { return image("Unlock"); } }
        internal static global::System.Drawing.Bitmap Lock { get { return image("Lock"); } }
        internal static global::System.Drawing.Bitmap mail { get { return image("mail"); } }
        internal static global::System.Drawing.Bitmap PrintHS { get { return image("PrintHS"); } }
        internal static global::System.Drawing.Bitmap Help { get { return image("Help"); } }
        internal static global::System.Drawing.Bitmap zoom { get { return image("zoom"); } }
        internal static global::System.Drawing.Bitmap erase { get { return image("erase"); } }
        internal static global::System.Drawing.Bitmap compareversionsHS { get { return image("compareversionsHS"); } }
        internal static global::System.Drawing.Bitmap first { get { return image("first"); } }
        internal static global::System.Drawing.Bitmap last { get { return image("last"); } }
        internal static global::System.Drawing.Bitmap previous { get { return image("previous"); } }
        internal static global::System.Drawing.Bitmap next { get { return image("next"); } }
        internal static global::System.Drawing.Bitmap delete { get { return image("delete"); } }
        internal static global::System.Drawing.Bitmap print_order { get { return image("print_order"); } }
        internal static global::System.Drawing.Bitmap add_column { get { return image("add_column"); } }
        internal static global::System.Drawing.Bitmap down { get { return image("down"); } }
        internal static global::System.Drawing.Bitmap up { get { return image("up"); } }
    }
}
