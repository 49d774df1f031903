// Input: the labelled input control that 014's screens place everywhere (written here: it is in no file of the tree).
// A caption and one editor; the ~60 InputTypes names of the designers fall, by their hundreds, into six kinds:
// text (0), multi-line text (100), key-value list (200), date (300), look-up with typing (400) and file path (500).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataUI.InputData;

namespace NetHozlapCommon
{
    public class Input : UserControl
    {
        public enum InputTypes
        {
            Text = 0, TextBox, Textbox, textBox, TXT, TEXT, String, IsText, ItIsText, Input, TYPE_TEXTBOX, TextNoLatin, Mandatory, AllFields,
            MultiLine = 100, Multiline, MULTILINE, Multi_Line, MultiLineText, MultiLineTextBox, LongText, ItInputIsLongString, IsMultiLine,
            TextArea, Paragraph, RichTextBox,
            ComboBox = 200, Combobox, comboBox, Combo, COBMO, CmbVario, SelectBox, SelectList, DropDownList, DropdownList, Dropdown,
            DropDownKeyValue, DDLIST, List, LST, IsList, ItIsList, KeyValue, KeyValueList, KeyValueForList, ListKeyValue, TYPE_COMBOBOX,
            ComboBox_Without_Updater, AutoCompleteComboBox, CountryCollection,
            Date = 300, DATE, DateTime, DATETIME, DatePicker, Calander, CalendarControl, IsDate, MaskedDate,
            Lookup = 400, SearchItemWebservice, SearchTextForSourceEntity,
            FilePath = 500
        }

        public delegate void InputListChangeEventHandler(object sender, ListChangedEventArgs e);
        public delegate void InputKeyPressEventHandler(object sender, KeyPressEventArgs e);
        public event InputListChangeEventHandler EventListChange;
        public event InputKeyPressEventHandler EventKeyPress;

        readonly Label caption = new Label { Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true };
        readonly Label tipIcon = new Label { Dock = DockStyle.Right, Width = 18, Text = "?", Visible = false, TextAlign = ContentAlignment.MiddleCenter };
        readonly Panel host = new Panel { Dock = DockStyle.Fill };
        readonly ToolTip toolTip = new ToolTip();
        readonly List<KeyValuePair<int, string>> items = new List<KeyValuePair<int, string>>();
        Control editor;
        TextBoxEX textBox;
        ComboBox combo;
        InputTypes inputType;
        int captionLength, textLength;
        bool readOnly, borderVisible = true;
        string waterMarkText, toolTipText;
        KeyValuePair<int, string> selectedItem;

        public Input()
        {
            Controls.Add(host);
            Controls.Add(tipIcon);
            Controls.Add(caption);
            BuildEditor();
        }

        int Kind => (int)inputType / 100;
        bool IsList => Kind == 2 || Kind == 4;

        public InputTypes InputType
        {
            get { return inputType; }
            set { string text = Text; inputType = value; BuildEditor(); Text = text; }
        }

        public string Caption { get { return caption.Text; } set { caption.Text = value; LayoutCaption(); } }
        /// <summary>Width of the caption, in characters of the control's font.</summary>
        public int CaptionLength { get { return captionLength; } set { captionLength = value; LayoutCaption(); } }
        public string DataField { get; set; }
        public string FilePathTitle { get; set; }
        public bool FilePathMultiselect { get; set; }
        public string FilePathFilter { get; set; }
        public bool ShowToolTipIcon { get { return tipIcon.Visible; } set { tipIcon.Visible = value; } }
        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(tipIcon, value); toolTip.SetToolTip(caption, value); toolTip.SetToolTip(editor, value); }
        }
        public string WaterMarkText { get { return waterMarkText; } set { waterMarkText = value; if (textBox != null) textBox.WaterMarkText = value; } }
        /// <summary>Most characters the text editors take (0: no limit).</summary>
        public new int TextLength { get { return textLength; } set { textLength = value; if (textBox != null) textBox.MaxLength = value > 0 ? value : 32767; } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; ApplyReadOnly(); } }
        public bool BorderVisible { get { return borderVisible; } set { borderVisible = value; if (textBox != null) textBox.BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; } }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return editor == null ? "" : editor.Text; }
            set
            {
                if (editor == null) return;
                if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList)
                    combo.SelectedIndex = items.FindIndex(i => i.Value == value);
                else
                    editor.Text = value ?? "";
            }
        }

        /// <summary>Key of the chosen item for the lists, else the text.</summary>
        public string Value
        {
            get { return IsList ? (SelectedKeyValueItem.Value == null ? "" : SelectedKeyValueItem.Key.ToString()) : Text; }
            set
            {
                int key;
                if (!IsList) Text = value;
                else if (int.TryParse(value, out key)) SelectKey(key);
            }
        }

        public KeyValuePair<int, string> SelectedKeyValueItem
        {
            get
            {
                if (!IsList) return selectedItem;
                if (combo.SelectedIndex >= 0 && combo.SelectedIndex < items.Count) return items[combo.SelectedIndex];
                return items.FirstOrDefault(i => i.Value != null && i.Value == combo.Text);
            }
            set
            {
                selectedItem = value;
                if (!IsList) return;
                if (value.Value == null && !items.Any(i => i.Key == value.Key && i.Value == null)) combo.SelectedIndex = -1;
                else SelectKey(value.Key);
            }
        }

        public void FillKeyValueItems(Dictionary<int, string> list)
        {
            items.Clear();
            if (list != null) items.AddRange(list);
            if (combo != null) FillCombo();
        }

        public void KeyValueVisibleListShow(bool show)
        {
            if (combo != null) combo.DroppedDown = show;
        }

        void SelectKey(int key)
        {
            combo.SelectedIndex = items.FindIndex(i => i.Key == key);
        }

        void FillCombo()
        {
            combo.BeginUpdate();
            combo.Items.Clear();
            combo.Items.AddRange(items.Select(i => (object)(i.Value ?? "")).ToArray());
            combo.AutoCompleteCustomSource.Clear();
            combo.AutoCompleteCustomSource.AddRange(items.Select(i => i.Value ?? "").ToArray());
            combo.EndUpdate();
        }

        bool inListChange;

        void BuildEditor()
        {
            if (editor != null) { host.Controls.Remove(editor); editor.Dispose(); }
            textBox = null; combo = null;
            Control button = null;
            if (IsList)
            {
                combo = new ComboBox { DropDownStyle = Kind == 2 ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown };
                if (Kind == 4) { combo.AutoCompleteMode = AutoCompleteMode.SuggestAppend; combo.AutoCompleteSource = AutoCompleteSource.CustomSource; }
                // A handler that resets this list (MotionThirdPartyInvestigation.input12) is not raised again from within itself.
                combo.SelectedIndexChanged += (s, e) => { if (inListChange) return; inListChange = true; try { EventListChange?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemChanged, combo.SelectedIndex)); } finally { inListChange = false; } };
                FillCombo();
                editor = combo;
            }
            else
            {
                textBox = new TextBoxEX { Multiline = Kind == 1, WaterMarkText = waterMarkText, MaxLength = textLength > 0 ? textLength : 32767 };
                textBox.BorderStyle = borderVisible ? BorderStyle.FixedSingle : BorderStyle.None;
                if (Kind == 1) textBox.ScrollBars = ScrollBars.Vertical;
                if (Kind == 3) { button = new Button { Text = "▼", Width = 24, Dock = DockStyle.Left }; button.Click += (s, e) => PickDate(button); }
                if (Kind == 5) { button = new Button { Text = "...", Width = 28, Dock = DockStyle.Left }; button.Click += (s, e) => PickFile(); }
                editor = textBox;
            }
            editor.Dock = DockStyle.Fill;
            editor.KeyPress += (s, e) => EventKeyPress?.Invoke(this, e);
            host.Controls.Clear();
            host.Controls.Add(editor);
            if (button != null) host.Controls.Add(button);
            toolTip.SetToolTip(editor, toolTipText);
            ApplyReadOnly();
        }

        void ApplyReadOnly()
        {
            if (textBox != null) textBox.ReadOnly = readOnly;
            if (combo != null) combo.Enabled = !readOnly;
            foreach (Control c in host.Controls) if (c is Button) c.Enabled = !readOnly;
        }

        void LayoutCaption()
        {
            caption.Width = string.IsNullOrEmpty(caption.Text) ? 0
                : captionLength > 0 ? captionLength * TextRenderer.MeasureText("א", Font).Width : TextRenderer.MeasureText(caption.Text, Font).Width + 6;
        }

        void PickDate(Control button)
        {
            DateTime date;
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (System.DateTime.TryParseExact(Text, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out date)) calendar.SetDate(date);
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            calendar.DateSelected += (s, e) => { Text = e.Start.ToString("dd/MM/yyyy"); drop.Close(); };
            drop.Items.Add(new ToolStripControlHost(calendar));
            drop.Show(button, new Point(0, button.Height));
        }

        void PickFile()
        {
            using (var dialog = new OpenFileDialog { Title = FilePathTitle, Filter = FilePathFilter, Multiselect = FilePathMultiselect })
                if (dialog.ShowDialog(this) == DialogResult.OK) Text = string.Join(";", dialog.FileNames);
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); LayoutCaption(); }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            caption.Dock = tipIcon.Dock = RightToLeft == RightToLeft.Yes ? DockStyle.Right : DockStyle.Left;
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); editor.Focus(); }
    }
}
