// Stand-in for DevExpress's WizardControl and its pages (not the real library): shows the selected
// page with its texts and controls, and the Back, Next, Finish and Cancel buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page)
        {
            Page = page;
        }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class BaseWizardPage : Panel
    {
        bool allowNext = true;
        string descriptionText = "";

        public bool AllowNext
        {
            get { return allowNext; }
            set { allowNext = value; Yenile(); }
        }

        public string DescriptionText
        {
            get { return descriptionText; }
            set { descriptionText = value; Yenile(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Yenile();
        }

        protected void Yenile()
        {
            (Parent as WizardControl)?.Yenile();
        }
    }

    public class WizardPage : BaseWizardPage
    {
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        string introductionText = "", proceedText = "";

        public string IntroductionText
        {
            get { return introductionText; }
            set { introductionText = value; Yenile(); }
        }

        public string ProceedText
        {
            get { return proceedText; }
            set { proceedText = value; Yenile(); }
        }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        string finishText = "", proceedText = "";

        public string FinishText
        {
            get { return finishText; }
            set { finishText = value; Yenile(); }
        }

        public string ProceedText
        {
            get { return proceedText; }
            set { proceedText = value; Yenile(); }
        }
    }

    public class WizardControl : Panel, ISupportInitialize
    {
        readonly Label lblBaslik = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font(FontFamily.GenericSansSerif, 13F, FontStyle.Bold) };
        readonly Label lblAciklama = new Label { Dock = DockStyle.Top, Height = 24 };
        readonly Label lblDevam = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        readonly PictureBox pbResim = new PictureBox { Dock = DockStyle.Left, Width = 64 };
        readonly Button btnGeri = new Button { Size = new Size(100, 30) }, btnIleri = new Button { Size = new Size(100, 30) },
            btnSon = new Button { Size = new Size(100, 30) }, btnCikis = new Button { Size = new Size(100, 30) };
        BaseWizardPage selectedPage;

        public WizardControl()
        {
            // The wizard draws in its own colours, not in the form's Appearance.ForeColor.
            ForeColor = Color.Black;
            var baslik = new Panel { Dock = DockStyle.Top, Height = 60, BackColor = Color.White };
            baslik.Controls.Add(lblAciklama);
            baslik.Controls.Add(lblBaslik);
            baslik.Controls.Add(pbResim);
            var butonlar = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.RightToLeft, Width = 400 };
            butonlar.Controls.AddRange(new Control[] { btnCikis, btnSon, btnIleri, btnGeri });
            var alt = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            alt.Controls.Add(lblDevam);
            alt.Controls.Add(butonlar);
            Controls.Add(baslik);
            Controls.Add(alt);
            btnGeri.Click += (s, e) => Tikla(PrevClick, -1);
            btnIleri.Click += (s, e) => Tikla(NextClick, 1);
            btnSon.Click += (s, e) => FinishClick?.Invoke(this, new CancelEventArgs());
            btnCikis.Click += (s, e) => CancelClick?.Invoke(this, new CancelEventArgs());
        }

        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;

        public List<BaseWizardPage> Pages { get; } = new List<BaseWizardPage>();
        public bool ShowBackButton { get; set; } = true;
        public Image Image { get { return pbResim.BackgroundImage; } set { pbResim.BackgroundImage = value; } }
        public ImageLayout ImageLayout { get { return pbResim.BackgroundImageLayout; } set { pbResim.BackgroundImageLayout = value; } }
        public string NextText { get { return btnIleri.Text; } set { btnIleri.Text = value; } }
        public string PreviousText { get { return btnGeri.Text; } set { btnGeri.Text = value; } }
        public string FinishText { get { return btnSon.Text; } set { btnSon.Text = value; } }
        public string CancelText { get { return btnCikis.Text; } set { btnCikis.Text = value; } }

        public BaseWizardPage SelectedPage
        {
            get { return selectedPage; }
            // Setting a page here only redraws the wizard; DevExpress's WizardControl raises
            // SelectedPageChanging and SelectedPageChanged around the change, but this stub raises
            // neither, so handlers for them never run.
            set { selectedPage = value; Yenile(); }
        }

        public void SetNextPage()
        {
            Git(1);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (selectedPage == null && Pages.Count > 0)
                SelectedPage = Pages[0];
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.Visible = e.Control == selectedPage;
                e.Control.BringToFront();
            }
        }

        void Tikla(WizardCommandButtonClickEventHandler olay, int yon)
        {
            var args = new WizardCommandButtonClickEventArgs(selectedPage);
            olay?.Invoke(this, args);
            if (!args.Handled)
                Git(yon);
        }

        void Git(int yon)
        {
            int sira = Pages.IndexOf(selectedPage) + yon;
            if (sira >= 0 && sira < Pages.Count)
                SelectedPage = Pages[sira];
        }

        internal void Yenile()
        {
            var page = selectedPage;
            if (page == null)
                return;
            foreach (var p in Pages)
                p.Visible = p == page;
            lblBaslik.Text = page.Text;
            var welcome = page as WelcomeWizardPage;
            var completion = page as CompletionWizardPage;
            lblAciklama.Text = welcome != null ? welcome.IntroductionText : completion != null ? completion.FinishText : page.DescriptionText;
            lblDevam.Text = welcome != null ? welcome.ProceedText : completion != null ? completion.ProceedText : "";
            btnGeri.Visible = ShowBackButton && Pages.IndexOf(page) > 0;
            btnIleri.Visible = completion == null;
            btnIleri.Enabled = page.AllowNext;
            btnSon.Visible = completion != null;
        }
    }
}
