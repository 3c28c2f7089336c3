namespace DeepL.Views.Resources.VectorIcons
{
    /// <summary>
    /// A blue check mark drawn with one Path.
    /// </summary>
    public partial class BlueCheckmark
    {
        public BlueCheckmark() => InitializeComponent();
    }
}
