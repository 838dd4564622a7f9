// Stand-in for DevExpress XtraWizard: a page host with Back/Next buttons whose page changes go through SelectedPageChanging.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum Direction
    {
        Forward,
        Backward
    }

    public class BaseWizardPage : Panel
    {
    }

    public class WizardPage : BaseWizardPage
    {
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    public class CompletionWizardPage : BaseWizardPage
    {
    }

    /// <summary>
    /// These args have no Cancel, so a handler can only redirect the move by setting Page;
    /// DevExpress's own args also let a handler cancel the change.
    /// </summary>
    public class WizardPageChangingEventArgs : EventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; }
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class WizardControl : UserControl
    {
        private readonly Panel _host = new Panel { Dock = DockStyle.Fill };
        private readonly Label _title = new Label { Dock = DockStyle.Top, Height = 24, Font = new System.Drawing.Font("Arial", 11F) };
        private readonly Button _back = new Button { Text = "< Back", Dock = DockStyle.Right };
        private readonly Button _next = new Button { Text = "Next >", Dock = DockStyle.Right };
        private BaseWizardPage _selected;

        public WizardControl()
        {
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(_back);
            buttons.Controls.Add(_next);
            Controls.Add(_host);
            Controls.Add(_title);
            Controls.Add(buttons);
            _back.Click += (s, e) => Move(Pages.IndexOf(_selected) - 1, Direction.Backward);
            _next.Click += (s, e) => Move(Pages.IndexOf(_selected) + 1, Direction.Forward);
        }

        public List<BaseWizardPage> Pages { get; } = new List<BaseWizardPage>();

        public event WizardPageChangingEventHandler SelectedPageChanging;

        public BaseWizardPage SelectedPage
        {
            get { return _selected; }
        }

        public int SelectedPageIndex
        {
            get { return Pages.IndexOf(_selected); }
            set { Move(value, value < SelectedPageIndex ? Direction.Backward : Direction.Forward); }
        }

        private void Move(int index, Direction direction)
        {
            if (index < 0 || index >= Pages.Count || index == SelectedPageIndex)
            {
                return;
            }
            var e = new WizardPageChangingEventArgs(_selected, Pages[index], direction);
            if (_selected != null)
            {
                SelectedPageChanging?.Invoke(this, e);
            }
            _selected = e.Page;
            _host.Controls.Clear();
            _selected.Dock = DockStyle.Fill;
            _host.Controls.Add(_selected);
            _title.Text = _selected.Text;
            _back.Enabled = SelectedPageIndex > 0;
            _next.Enabled = SelectedPageIndex < Pages.Count - 1;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (_selected == null)
            {
                Move(0, Direction.Forward);
            }
        }
    }
}
