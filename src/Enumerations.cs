using System.Windows.Forms;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace SkinCreator
{
    #region Interfaces
    /// <summary>
    /// Interface representing an object used to generate XML and HTML
    /// </summary>
    public interface IOutputML
    {
        /// <summary>
        /// path is the folder whose images subfolder supplies preview pictures. dnnStyles is
        /// inserted as-is inside a STYLE block.
        /// </summary>
        string ToHTML(string path, string dnnStyles);
        string ToXML();
    }
    #endregion

    #region Enumerations

    /// <summary>
    /// Enumeration representing the backround type of a style
    /// </summary>
    public enum BackgroundType
    {
        Color,
        Gradient,
        Image,
        Transparent
    }

    public enum GradientMode
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// Enumeration representing the type of logo shown in a skin
    /// </summary>
    public enum LogoType
    {
        Image,
        Text,
        DNN,
        None
    }

    /// <summary>
    /// Enumeration representing the possible positions for skin logo types
    /// </summary>
    public enum LogoPosition
    {
        Absolute,
        Relative,
        UseAlignments
    }

    /// <summary>
    /// Enumeration representing a quick layout for the pane/menu
    /// </summary>
    public enum LayoutType
    {
        HorizontalMenuFivePane,
        VerticalMenuTwoPane
    }

    #region Alignment Enumerations
    /// <summary>
    /// Enumeration representing a possible alignments of text, objects, etc., horizontally
    /// </summary>
    public enum HorizonalAlign
    {
        /// <summary>
        /// Member order sets the underlying values 0, 1, 2. The alignment helpers treat any other
        /// value as Left.
        /// </summary>
        Left,
        Center,
        Right
    }

    /// <summary>
    /// Enumeration representing a possible alignments of text, objects, etc., vertically
    /// </summary>
    public enum VerticalAlign
    {
        /// <summary>
        /// Member order sets the underlying values 0, 1, 2. The alignment helpers treat any other
        /// value as Top.
        /// </summary>
        Top,
        Middle,
        Bottom
    }

    #endregion Alignment Enumerations

    #endregion // Enumerations
}
