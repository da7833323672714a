// Stand-in for Telerik RadControls for WinForms (not obtainable): RadForm, RadButton, RadCheckBox, RadTextBox,
// RadLabel, RadGroupBox and RadProgressBar, each the System.Windows.Forms control it resembles plus the Telerik
// members the program calls (RootElement and ISupportInitialize are decoration).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public partial class RadForm : Form, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadButton : Button, ISupportInitialize
    {
        private readonly RadElement buttonElement = new RadElement().AddChild(new FillPrimitive());

        public RootRadElement RootElement { get; } = new RootRadElement();

        public RadElement GetChildAt(int index)
        {
            if (index != 0)
                throw new ArgumentOutOfRangeException(nameof(index));
            return buttonElement;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public partial class StateChangedEventArgs : EventArgs
    {
    }

    public partial class RadCheckBox : CheckBox, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();

        public event StateChangedEventHandler ToggleStateChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadTextBox : TextBox, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();

        public string NullText { get; set; }

        // Mono's TextBox takes back, once its handle is made, a height it noted while it was not yet multiline (the
        // designers dock it before they set Multiline): a docked box is docked again.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Dock != DockStyle.None && Parent != null)
                Parent.PerformLayout(this, "Bounds");
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadLabel : Label, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadGroupBox : GroupBox, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadProgressBar : ProgressBar, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();

        public int Value1
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadColorDialog : ColorDialog
    {
    }

    public partial class RadTextBoxElement : RadItem { }
    public partial class RadButtonElement : RadItem { }
    public partial class RadCheckBoxElement : RadItem { }
    public partial class RadToolStripElement : RadItem { }
    public partial class RadToolStripItem : RadItem { }
}
