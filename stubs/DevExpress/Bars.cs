// Stand-in for DevExpress ribbon, tabs, gauges and the form look: plain WinForms controls with the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarButtonItem : ToolStripButton
    {
        public BarButtonItem()
        {
            Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs());
        }

        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : Form
    {
    }

    /// <summary>
    /// The ribbon is a tool strip that holds the bar buttons.
    /// </summary>
    public class RibbonControl : ToolStrip
    {
    }

    public class RibbonPage
    {
    }

    public class RibbonPageGroup
    {
    }

    public class RibbonStatusBar : StatusStrip
    {
    }
}

namespace DevExpress.LookAndFeel
{
    public class DefaultLookAndFeel : Component
    {
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        /// <summary>
        /// Only False has an effect here: True or Default leave the tab headers as they are,
        /// whereas DevExpress shows them again. The property also has no getter.
        /// </summary>
        public DefaultBoolean ShowTabHeader
        {
            set
            {
                if (value == DefaultBoolean.False)
                {
                    Appearance = TabAppearance.FlatButtons;
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
            }
        }
    }
}

namespace DevExpress.XtraRichEdit.UI
{
    public class RichEditBarController : Component
    {
    }
}

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : Panel
    {
    }

    public class NavBarGroup : Component
    {
    }

    public class NavBarGroupControlContainer : Panel
    {
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.State
{
    /// <summary>
    /// One state lamp; StateIndex 3 shows green (connected), any other red. It may be set from a worker thread.
    /// </summary>
    public class StateIndicatorComponent
    {
        private int _stateIndex;
        internal Control Owner;

        public int StateIndex
        {
            get { return _stateIndex; }
            set
            {
                _stateIndex = value;
                if (Owner != null && Owner.IsHandleCreated)
                {
                    Owner.BeginInvoke((Action)Owner.Invalidate);
                }
            }
        }
    }

    public class StateIndicatorGauge
    {
        public List<StateIndicatorComponent> Indicators { get; } = new List<StateIndicatorComponent>();
    }
}

namespace DevExpress.XtraGauges.Win
{
    using DevExpress.XtraGauges.Win.Gauges.State;

    public class GaugeControl : Control
    {
        public List<StateIndicatorGauge> Gauges { get; } = new List<StateIndicatorGauge>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var gauge in Gauges)
            {
                foreach (var lamp in gauge.Indicators)
                {
                    lamp.Owner = this;
                    using (var brush = new SolidBrush(lamp.StateIndex == 3 ? Color.LimeGreen : Color.Red))
                    {
                        e.Graphics.FillEllipse(brush, 2, 2, Math.Min(Width, Height) - 4, Math.Min(Width, Height) - 4);
                    }
                }
            }
        }
    }
}
