/*
 * Fills the about dialog when it loads: icon, title, version, two link labels and a license text
 * built from two resource strings joined by a dash separator sized to the text box. Each link
 * handler opens its address through the shell, and OK ends the dialog with an OK result.
 */
namespace WM;
public partial class FmAbout : Form
{
    public FmAbout()
    {
        InitializeComponent();
    }
    /// <summary>
    /// Runs after InitializeComponent has created every control.
    /// </summary>
    private void FmAbout_Load(object sender, EventArgs e)
    {
        pictureBoxIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxIcon.Image = Properties.Resources.png_icon;
        this.Text = "いつめんちについて";

        labelAppName.Text = Define.ApplicationTitle;
        labelVersion.Text = "Ver 1.1.1";
        linkLabelUrlBooth.Text = Define.DistributionSourceUrlBooth;
        linkLabelUrlVector.Text = "https://downloads.example/person/author.html";

        // Depends only on the text box font and client width, so it can be measured before text is
        // set.
        string s = separatorString(textBoxLicense);
        string strLicense = "";
        strLicense += "* Microsoft.Web.WebView2" + Environment.NewLine;
        strLicense += Environment.NewLine;
        strLicense += Properties.Resources.License_WebView2 + Environment.NewLine;
        strLicense += Environment.NewLine;
        strLicense += s + Environment.NewLine;
        strLicense += Environment.NewLine;
        strLicense += "* HtmlAgilityPack" + Environment.NewLine;
        strLicense += Environment.NewLine;
        strLicense += Properties.Resources.License_HtmlAgilityPack;
        textBoxLicense.Text = strLicense;
        // Caret at the start with nothing selected, so the license opens at the top.
        textBoxLicense.Select(0, 0);
    }
    private void linkLabelBooth_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // UseShellExecute lets the system's default handler open the address.
        System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo
        {
            FileName = Define.DistributionSourceUrlBooth,
            UseShellExecute = true
        };
        System.Diagnostics.Process.Start(psi);
    }

    private void linkLabelVector_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo
        {
            FileName = "https://downloads.example/person/author.html",
            UseShellExecute = true
        };
        System.Diagnostics.Process.Start(psi);
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    private string separatorString(TextBox tb)
    {
        // NoPadding measures the glyph alone.
        int w = TextRenderer.MeasureText("-", tb.Font, Size.Empty, TextFormatFlags.NoPadding).Width;
        // Integer division rounds down: width 595 and dash width 7 give 85 dashes.
        int n = tb.ClientSize.Width / w;
        return new string('-', n);
    }
}
