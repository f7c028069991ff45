namespace Alviro.Buchhaltung.Controls
{
  partial class StampPin
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StampPin));
      this.btnPin = new System.Windows.Forms.Button();
      this.imgListOfPinStates = new System.Windows.Forms.ImageList(this.components);
      this.ttPinText = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // btnPin
      // 
      this.btnPin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPin.BackColor = System.Drawing.Color.Transparent;
      this.btnPin.FlatAppearance.BorderSize = 0;
      this.btnPin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnPin.ImageKey = "pin_horisontal";
      this.btnPin.ImageList = this.imgListOfPinStates;
      this.btnPin.Location = new System.Drawing.Point(0, 0);
      this.btnPin.Margin = new System.Windows.Forms.Padding(0);
      this.btnPin.Name = "btnPin";
      this.btnPin.Size = new System.Drawing.Size(24, 24);
      this.btnPin.TabIndex = 8;
      this.ttPinText.SetToolTip(this.btnPin, "Klicken Sie auf den Pin um das gewählte Konto zum Standard für diesen Beleg zu ma" +
              "chen.");
      this.btnPin.UseVisualStyleBackColor = false;
      this.btnPin.Click += new System.EventHandler(this.btnPin_Click);
      // 
      // imgListOfPinStates
      // 
      this.imgListOfPinStates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListOfPinStates.ImageStream")));
      this.imgListOfPinStates.TransparentColor = System.Drawing.Color.Transparent;
      this.imgListOfPinStates.Images.SetKeyName(0, "pin_horisontal");
      this.imgListOfPinStates.Images.SetKeyName(1, "pin_vertical");
      // 
      // StampPin
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnPin);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "StampPin";
      this.Size = new System.Drawing.Size(24, 24);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button btnPin;
    private System.Windows.Forms.ImageList imgListOfPinStates;
    private System.Windows.Forms.ToolTip ttPinText;
  }
}
