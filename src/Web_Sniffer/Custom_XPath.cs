using System;
using System.Windows.Forms;
using System.Xml.XPath;
using mshtml;

namespace Web_Sniffer
{
    public partial class Custom_XPath : Form
    {
        private IHTMLDocument2 doc;

        public Custom_XPath(string strXPath, string strSystemXPath, IHTMLDocument2 doc)
        {
            InitializeComponent();
            this.doc = doc;
            txtXPath.Text = strXPath;
            txtSysXPath.Text = strSystemXPath;
            txtCustomXPath.Text = strXPath;
        }

        public string CustomXPath { get; private set; } = "";

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtCustomXPath.Text.Trim().Length == 0)
            {
                MessageBox.Show("Enter an XPath for the object.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();
            // The XPath is tested against the live DOM's current markup, parsed again by
            // HtmlAgilityPack, not against the page's source.
            htmlDoc.LoadHtml(((IHTMLDocument3)doc).documentElement.outerHTML);
            try
            {
                // SelectNodes gives null, not an empty list, when nothing matches; a malformed
                // expression throws XPathException instead.
                if (htmlDoc.DocumentNode.SelectNodes(txtCustomXPath.Text.Trim()) == null)
                {
                    MessageBox.Show("No object found on the page for this XPath.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (XPathException)
            {
                MessageBox.Show("Invalid XPath.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CustomXPath = txtCustomXPath.Text.Trim();
            // Closes the dialog; each failed check above returns first and leaves it open with
            // CustomXPath unchanged.
            DialogResult = DialogResult.OK;
        }
    }
}
