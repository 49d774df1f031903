using System.Collections.Generic;
using NetHozlapCommon.Shared;
using NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.UImotion.Motion300.MotionsUcPage
{
    partial class MotionDebtFundIncrease8
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionDebtFundIncrease8));
            this.input4 = new Input();
            this.input29 = new Input();
            this.input28 = new Input();
            this.input27 = new Input();
            this.input22 = new Input();
            this.input34 = new Input();
            this.input35 = new Input();
            this.input31 = new Input();
            this.label2 = new System.Windows.Forms.Label();
            this.input1 = new Input();
            this.SuspendLayout();
            // 
            // input4
            // 
            this.input4.AutoSize = true;
            this.input4.BackColor = System.Drawing.Color.Transparent;
            this.input4.BorderVisible = true;
            this.input4.Caption = "הערות";
            this.input4.CaptionLength = 12;
            this.input4.DataField = null;
            this.input4.FilePathFilter = null;
            this.input4.FilePathMultiselect = false;
            this.input4.FilePathTitle = "";
            this.input4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.input4.InputType = Input.InputTypes.MultiLine;
            this.input4.Location = new System.Drawing.Point(15, 202);
            this.input4.Margin = new System.Windows.Forms.Padding(4);
            this.input4.Name = "input4";
            this.input4.ReadOnly = false;
            this.input4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input4.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input4.SelectedKeyValueItem")));
            this.input4.ShowToolTipIcon = false;
            this.input4.Size = new System.Drawing.Size(816, 91);
            this.input4.TabIndex = 8;
            this.input4.TextLength = 61;
            this.input4.ToolTipText = null;
            this.input4.Value = "";
            this.input4.WaterMarkText = "";
            // 
            // input29
            // 
            this.input29.BackColor = System.Drawing.Color.Transparent;
            this.input29.BorderVisible = true;
            this.input29.Caption = "תאריך פרעון";
            this.input29.CaptionLength = 12;
            this.input29.DataField = null;
            this.input29.FilePathFilter = null;
            this.input29.FilePathMultiselect = false;
            this.input29.FilePathTitle = null;
            this.input29.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input29.InputType = Input.InputTypes.TextBox;
            this.input29.Location = new System.Drawing.Point(480, 126);
            this.input29.Margin = new System.Windows.Forms.Padding(4);
            this.input29.Name = "input29";
            this.input29.ReadOnly = false;
            this.input29.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input29.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input29.SelectedKeyValueItem")));
            this.input29.ShowToolTipIcon = false;
            this.input29.Size = new System.Drawing.Size(351, 30);
            this.input29.TabIndex = 3;
            this.input29.TextLength = 17;
            this.input29.ToolTipText = null;
            this.input29.Value = "";
            this.input29.WaterMarkText = "";
            // 
            // input28
            // 
            this.input28.BackColor = System.Drawing.Color.Transparent;
            this.input28.BorderVisible = true;
            this.input28.Caption = "סכום חשבונית";
            this.input28.CaptionLength = 12;
            this.input28.DataField = null;
            this.input28.FilePathFilter = null;
            this.input28.FilePathMultiselect = false;
            this.input28.FilePathTitle = null;
            this.input28.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input28.InputType = Input.InputTypes.TextBox;
            this.input28.Location = new System.Drawing.Point(480, 88);
            this.input28.Margin = new System.Windows.Forms.Padding(4);
            this.input28.Name = "input28";
            this.input28.ReadOnly = false;
            this.input28.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input28.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input28.SelectedKeyValueItem")));
            this.input28.ShowToolTipIcon = false;
            this.input28.Size = new System.Drawing.Size(351, 30);
            this.input28.TabIndex = 2;
            this.input28.TextLength = 17;
            this.input28.ToolTipText = null;
            this.input28.Value = "";
            this.input28.WaterMarkText = "";
            // 
            // input27
            // 
            this.input27.BackColor = System.Drawing.Color.Transparent;
            this.input27.BorderVisible = true;
            this.input27.Caption = "מספר חשבונית";
            this.input27.CaptionLength = 12;
            this.input27.DataField = null;
            this.input27.FilePathFilter = null;
            this.input27.FilePathMultiselect = false;
            this.input27.FilePathTitle = null;
            this.input27.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input27.InputType = Input.InputTypes.TextBox;
            this.input27.Location = new System.Drawing.Point(480, 12);
            this.input27.Margin = new System.Windows.Forms.Padding(4);
            this.input27.Name = "input27";
            this.input27.ReadOnly = false;
            this.input27.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input27.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input27.SelectedKeyValueItem")));
            this.input27.ShowToolTipIcon = false;
            this.input27.Size = new System.Drawing.Size(351, 30);
            this.input27.TabIndex = 0;
            this.input27.TextLength = 17;
            this.input27.ToolTipText = null;
            this.input27.Value = "";
            this.input27.WaterMarkText = "";
            // 
            // input22
            // 
            this.input22.BackColor = System.Drawing.Color.Transparent;
            this.input22.BorderVisible = true;
            this.input22.Caption = "מספר רכב";
            this.input22.CaptionLength = 12;
            this.input22.DataField = null;
            this.input22.FilePathFilter = null;
            this.input22.FilePathMultiselect = false;
            this.input22.FilePathTitle = null;
            this.input22.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input22.InputType = Input.InputTypes.TextBox;
            this.input22.Location = new System.Drawing.Point(480, 50);
            this.input22.Margin = new System.Windows.Forms.Padding(4);
            this.input22.Name = "input22";
            this.input22.ReadOnly = false;
            this.input22.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input22.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input22.SelectedKeyValueItem")));
            this.input22.ShowToolTipIcon = false;
            this.input22.Size = new System.Drawing.Size(351, 30);
            this.input22.TabIndex = 1;
            this.input22.TextLength = 17;
            this.input22.ToolTipText = null;
            this.input22.Value = "";
            this.input22.WaterMarkText = "";
            // 
            // input34
            // 
            this.input34.BackColor = System.Drawing.Color.Transparent;
            this.input34.BorderVisible = true;
            this.input34.Caption = "% ריבית";
            this.input34.CaptionLength = 14;
            this.input34.DataField = null;
            this.input34.FilePathFilter = null;
            this.input34.FilePathMultiselect = false;
            this.input34.FilePathTitle = null;
            this.input34.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input34.InputType = Input.InputTypes.TextBox;
            this.input34.Location = new System.Drawing.Point(4, 50);
            this.input34.Margin = new System.Windows.Forms.Padding(4);
            this.input34.Name = "input34";
            this.input34.ReadOnly = false;
            this.input34.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input34.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input34.SelectedKeyValueItem")));
            this.input34.ShowToolTipIcon = false;
            this.input34.Size = new System.Drawing.Size(450, 30);
            this.input34.TabIndex = 4;
            this.input34.TextLength = 25;
            this.input34.ToolTipText = null;
            this.input34.Value = "";
            this.input34.WaterMarkText = "";
            // 
            // input35
            // 
            this.input35.BackColor = System.Drawing.Color.Transparent;
            this.input35.BorderVisible = true;
            this.input35.Caption = "או טבלה";
            this.input35.CaptionLength = 14;
            this.input35.DataField = null;
            this.input35.FilePathFilter = null;
            this.input35.FilePathMultiselect = false;
            this.input35.FilePathTitle = null;
            this.input35.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input35.InputType = Input.InputTypes.TextBox;
            this.input35.Location = new System.Drawing.Point(4, 88);
            this.input35.Margin = new System.Windows.Forms.Padding(4);
            this.input35.Name = "input35";
            this.input35.ReadOnly = false;
            this.input35.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input35.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input35.SelectedKeyValueItem")));
            this.input35.ShowToolTipIcon = false;
            this.input35.Size = new System.Drawing.Size(450, 30);
            this.input35.TabIndex = 5;
            this.input35.TextLength = 25;
            this.input35.ToolTipText = null;
            this.input35.Value = "";
            this.input35.WaterMarkText = "";
            // 
            // input31
            // 
            this.input31.BackColor = System.Drawing.Color.Transparent;
            this.input31.BorderVisible = true;
            this.input31.Caption = "צמוד למדד ";
            this.input31.CaptionLength = 14;
            this.input31.DataField = null;
            this.input31.FilePathFilter = null;
            this.input31.FilePathMultiselect = false;
            this.input31.FilePathTitle = null;
            this.input31.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input31.InputType = Input.InputTypes.TextBox;
            this.input31.Location = new System.Drawing.Point(4, 126);
            this.input31.Margin = new System.Windows.Forms.Padding(4);
            this.input31.Name = "input31";
            this.input31.ReadOnly = false;
            this.input31.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input31.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input31.SelectedKeyValueItem")));
            this.input31.ShowToolTipIcon = false;
            this.input31.Size = new System.Drawing.Size(450, 30);
            this.input31.TabIndex = 6;
            this.input31.TextLength = 25;
            this.input31.ToolTipText = null;
            this.input31.Value = "";
            this.input31.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(212, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(242, 19);
            this.label2.TabIndex = 79;
            this.label2.Text = " כלל חישוב              כביש אגרה";
            // 
            // input1
            // 
            this.input1.BackColor = System.Drawing.Color.Transparent;
            this.input1.BorderVisible = true;
            this.input1.Caption = "טבלת מדרוג";
            this.input1.CaptionLength = 12;
            this.input1.DataField = null;
            this.input1.FilePathFilter = null;
            this.input1.FilePathMultiselect = false;
            this.input1.FilePathTitle = null;
            this.input1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.input1.InputType = Input.InputTypes.TextBox;
            this.input1.Location = new System.Drawing.Point(8, 164);
            this.input1.Margin = new System.Windows.Forms.Padding(4);
            this.input1.Name = "input1";
            this.input1.ReadOnly = false;
            this.input1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.input1.SelectedKeyValueItem = ((KeyValuePair<int, string>)(resources.GetObject("input1.SelectedKeyValueItem")));
            this.input1.ShowToolTipIcon = false;
            this.input1.Size = new System.Drawing.Size(825, 30);
            this.input1.TabIndex = 7;
            this.input1.TextLength = 65;
            this.input1.ToolTipText = null;
            this.input1.Value = "";
            this.input1.WaterMarkText = "";
            // 
            // MotionDebtFundIncrease8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.input1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.input31);
            this.Controls.Add(this.input35);
            this.Controls.Add(this.input34);
            this.Controls.Add(this.input22);
            this.Controls.Add(this.input27);
            this.Controls.Add(this.input28);
            this.Controls.Add(this.input29);
            this.Controls.Add(this.input4);
            this.Name = "MotionDebtFundIncrease8";
            this.Size = new System.Drawing.Size(837, 304);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Input input4;
        private Input input29;
        private Input input28;
        private Input input27;
        private Input input22;
        private Input input34;
        private Input input35;
        private Input input31;
        private System.Windows.Forms.Label label2;
        private Input input1;
    }
}
