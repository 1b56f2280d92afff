namespace BinCalc
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容をコード エディターで変
        /// 更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.axFvxFileAccess1 = new AxFVXCOMFILEACCESSLib.AxFvxFileAccess();
            this.axFvxVideo1 = new AxFVXCOMVIDEOLib.AxFvxVideo();
            this.axFvxROI1 = new AxFVXCOMROILib.AxFvxROI();
            this.axFvxChangeImage1 = new AxFVXCOMCHANGEIMAGELib.AxFvxChangeImage();
            this.btnAnd = new System.Windows.Forms.Button();
            this.btnEOR = new System.Windows.Forms.Button();
            this.btnOr = new System.Windows.Forms.Button();
            this.btnExeRegion = new System.Windows.Forms.Button();
            this.btnGrab = new System.Windows.Forms.Button();
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.btnSaveImage = new System.Windows.Forms.Button();
            this.axFvxBinFilter1 = new AxFVXCOMBINFILTERLib.AxFvxBinFilter();
            this.axFvxImageTemp = new AxFVXCOMIMAGELib.AxFvxImage();
            this.axFvxImageDstBin = new AxFVXCOMIMAGELib.AxFvxImage();
            this.axFvxImageSrcBin = new AxFVXCOMIMAGELib.AxFvxImage();
            this.axFvxImageMasterBin = new AxFVXCOMIMAGELib.AxFvxImage();
            this.axFvxImageSrc = new AxFVXCOMIMAGELib.AxFvxImage();
            this.axFvxImageMaster = new AxFVXCOMIMAGELib.AxFvxImage();
            this.axFvxDisplayEx1 = new AxFVXCOMDISPLAYEXLib.AxFvxDisplayEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBinLevel = new System.Windows.Forms.TextBox();
            this.radioDispMaster = new System.Windows.Forms.RadioButton();
            this.radioDispSrc = new System.Windows.Forms.RadioButton();
            this.radioDispDst = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxFileAccess1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxVideo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxROI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxChangeImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxBinFilter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageDstBin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageSrcBin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageMasterBin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxDisplayEx1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // axFvxFileAccess1
            // 
            this.axFvxFileAccess1.Enabled = true;
            this.axFvxFileAccess1.Location = new System.Drawing.Point(510, 548);
            this.axFvxFileAccess1.Name = "axFvxFileAccess1";
            this.axFvxFileAccess1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxFileAccess1.OcxState")));
            this.axFvxFileAccess1.Size = new System.Drawing.Size(32, 32);
            this.axFvxFileAccess1.TabIndex = 7;
            // 
            // axFvxVideo1
            // 
            this.axFvxVideo1.Enabled = true;
            this.axFvxVideo1.Location = new System.Drawing.Point(548, 548);
            this.axFvxVideo1.Name = "axFvxVideo1";
            this.axFvxVideo1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxVideo1.OcxState")));
            this.axFvxVideo1.Size = new System.Drawing.Size(32, 32);
            this.axFvxVideo1.TabIndex = 8;
            // 
            // axFvxROI1
            // 
            this.axFvxROI1.Enabled = true;
            this.axFvxROI1.Location = new System.Drawing.Point(586, 548);
            this.axFvxROI1.Name = "axFvxROI1";
            this.axFvxROI1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxROI1.OcxState")));
            this.axFvxROI1.Size = new System.Drawing.Size(32, 32);
            this.axFvxROI1.TabIndex = 9;
            // 
            // axFvxChangeImage1
            // 
            this.axFvxChangeImage1.Enabled = true;
            this.axFvxChangeImage1.Location = new System.Drawing.Point(662, 548);
            this.axFvxChangeImage1.Name = "axFvxChangeImage1";
            this.axFvxChangeImage1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxChangeImage1.OcxState")));
            this.axFvxChangeImage1.Size = new System.Drawing.Size(32, 32);
            this.axFvxChangeImage1.TabIndex = 11;
            // 
            // btnAnd
            // 
            this.btnAnd.Location = new System.Drawing.Point(10, 129);
            this.btnAnd.Name = "btnAnd";
            this.btnAnd.Size = new System.Drawing.Size(123, 40);
            this.btnAnd.TabIndex = 15;
            this.btnAnd.Text = "AND";
            this.btnAnd.UseVisualStyleBackColor = true;
            this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
            // 
            // btnEOR
            // 
            this.btnEOR.Location = new System.Drawing.Point(10, 175);
            this.btnEOR.Name = "btnEOR";
            this.btnEOR.Size = new System.Drawing.Size(123, 40);
            this.btnEOR.TabIndex = 16;
            this.btnEOR.Text = "EOR";
            this.btnEOR.UseVisualStyleBackColor = true;
            this.btnEOR.Click += new System.EventHandler(this.btnEOR_Click);
            // 
            // btnOr
            // 
            this.btnOr.Location = new System.Drawing.Point(10, 221);
            this.btnOr.Name = "btnOr";
            this.btnOr.Size = new System.Drawing.Size(123, 40);
            this.btnOr.TabIndex = 17;
            this.btnOr.Text = "OR";
            this.btnOr.UseVisualStyleBackColor = true;
            this.btnOr.Click += new System.EventHandler(this.btnOr_Click);
            // 
            // btnExeRegion
            // 
            this.btnExeRegion.Location = new System.Drawing.Point(10, 281);
            this.btnExeRegion.Name = "btnExeRegion";
            this.btnExeRegion.Size = new System.Drawing.Size(123, 40);
            this.btnExeRegion.TabIndex = 18;
            this.btnExeRegion.Text = "処理範囲設定";
            this.btnExeRegion.UseVisualStyleBackColor = true;
            this.btnExeRegion.Click += new System.EventHandler(this.btnExeRegion_Click);
            // 
            // btnGrab
            // 
            this.btnGrab.Location = new System.Drawing.Point(10, 409);
            this.btnGrab.Name = "btnGrab";
            this.btnGrab.Size = new System.Drawing.Size(123, 40);
            this.btnGrab.TabIndex = 19;
            this.btnGrab.Text = "Grab";
            this.btnGrab.UseVisualStyleBackColor = true;
            this.btnGrab.Click += new System.EventHandler(this.btnGrab_Click);
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Location = new System.Drawing.Point(10, 455);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(123, 40);
            this.btnLoadImage.TabIndex = 20;
            this.btnLoadImage.Text = "画像ファイル読込";
            this.btnLoadImage.UseVisualStyleBackColor = true;
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Location = new System.Drawing.Point(10, 502);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(123, 40);
            this.btnSaveImage.TabIndex = 21;
            this.btnSaveImage.Text = "2値画像保存";
            this.btnSaveImage.UseVisualStyleBackColor = true;
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // axFvxBinFilter1
            // 
            this.axFvxBinFilter1.Enabled = true;
            this.axFvxBinFilter1.Location = new System.Drawing.Point(624, 548);
            this.axFvxBinFilter1.Name = "axFvxBinFilter1";
            this.axFvxBinFilter1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxBinFilter1.OcxState")));
            this.axFvxBinFilter1.Size = new System.Drawing.Size(32, 32);
            this.axFvxBinFilter1.TabIndex = 10;
            // 
            // axFvxImageTemp
            // 
            this.axFvxImageTemp.Enabled = true;
            this.axFvxImageTemp.Location = new System.Drawing.Point(472, 548);
            this.axFvxImageTemp.Name = "axFvxImageTemp";
            this.axFvxImageTemp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxImageTemp.OcxState")));
            this.axFvxImageTemp.Size = new System.Drawing.Size(32, 32);
            this.axFvxImageTemp.TabIndex = 6;
            // 
            // axFvxImageDstBin
            // 
            this.axFvxImageDstBin.Enabled = true;
            this.axFvxImageDstBin.Location = new System.Drawing.Point(434, 548);
            this.axFvxImageDstBin.Name = "axFvxImageDstBin";
            this.axFvxImageDstBin.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxImageDstBin.OcxState")));
            this.axFvxImageDstBin.Size = new System.Drawing.Size(32, 32);
            this.axFvxImageDstBin.TabIndex = 5;
            // 
            // axFvxImageSrcBin
            // 
            this.axFvxImageSrcBin.Enabled = true;
            this.axFvxImageSrcBin.Location = new System.Drawing.Point(396, 548);
            this.axFvxImageSrcBin.Name = "axFvxImageSrcBin";
            this.axFvxImageSrcBin.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxImageSrcBin.OcxState")));
            this.axFvxImageSrcBin.Size = new System.Drawing.Size(32, 32);
            this.axFvxImageSrcBin.TabIndex = 4;
            // 
            // axFvxImageMasterBin
            // 
            this.axFvxImageMasterBin.Enabled = true;
            this.axFvxImageMasterBin.Location = new System.Drawing.Point(358, 548);
            this.axFvxImageMasterBin.Name = "axFvxImageMasterBin";
            this.axFvxImageMasterBin.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxImageMasterBin.OcxState")));
            this.axFvxImageMasterBin.Size = new System.Drawing.Size(32, 32);
            this.axFvxImageMasterBin.TabIndex = 3;
            // 
            // axFvxImageSrc
            // 
            this.axFvxImageSrc.Enabled = true;
            this.axFvxImageSrc.Location = new System.Drawing.Point(320, 548);
            this.axFvxImageSrc.Name = "axFvxImageSrc";
            this.axFvxImageSrc.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxImageSrc.OcxState")));
            this.axFvxImageSrc.Size = new System.Drawing.Size(32, 32);
            this.axFvxImageSrc.TabIndex = 2;
            // 
            // axFvxImageMaster
            // 
            this.axFvxImageMaster.Enabled = true;
            this.axFvxImageMaster.Location = new System.Drawing.Point(279, 548);
            this.axFvxImageMaster.Name = "axFvxImageMaster";
            this.axFvxImageMaster.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxImageMaster.OcxState")));
            this.axFvxImageMaster.Size = new System.Drawing.Size(32, 32);
            this.axFvxImageMaster.TabIndex = 1;
            // 
            // axFvxDisplayEx1
            // 
            this.axFvxDisplayEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.axFvxDisplayEx1.Enabled = true;
            this.axFvxDisplayEx1.Location = new System.Drawing.Point(139, 53);
            this.axFvxDisplayEx1.Name = "axFvxDisplayEx1";
            this.axFvxDisplayEx1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFvxDisplayEx1.OcxState")));
            this.axFvxDisplayEx1.Size = new System.Drawing.Size(555, 489);
            this.axFvxDisplayEx1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtBinLevel);
            this.groupBox1.Location = new System.Drawing.Point(12, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(120, 73);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "2値化";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "閾値(0～255)";
            // 
            // txtBinLevel
            // 
            this.txtBinLevel.Location = new System.Drawing.Point(27, 40);
            this.txtBinLevel.Name = "txtBinLevel";
            this.txtBinLevel.Size = new System.Drawing.Size(71, 19);
            this.txtBinLevel.TabIndex = 0;
            this.txtBinLevel.Text = "128";
            this.txtBinLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBinLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBinLevel_KeyPress);
            this.txtBinLevel.TextChanged += new System.EventHandler(this.txtBinLevel_TextChanged);
            // 
            // radioDispMaster
            // 
            this.radioDispMaster.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDispMaster.Location = new System.Drawing.Point(166, 10);
            this.radioDispMaster.Name = "radioDispMaster";
            this.radioDispMaster.Size = new System.Drawing.Size(131, 32);
            this.radioDispMaster.TabIndex = 23;
            this.radioDispMaster.TabStop = true;
            this.radioDispMaster.Text = "マスタ画像";
            this.radioDispMaster.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDispMaster.UseVisualStyleBackColor = false;
            this.radioDispMaster.CheckedChanged += new System.EventHandler(this.radioDispMaster_CheckedChanged);
            // 
            // radioDispSrc
            // 
            this.radioDispSrc.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDispSrc.Location = new System.Drawing.Point(297, 10);
            this.radioDispSrc.Name = "radioDispSrc";
            this.radioDispSrc.Size = new System.Drawing.Size(131, 32);
            this.radioDispSrc.TabIndex = 24;
            this.radioDispSrc.TabStop = true;
            this.radioDispSrc.Text = "処理対象画像";
            this.radioDispSrc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDispSrc.UseVisualStyleBackColor = true;
            this.radioDispSrc.CheckedChanged += new System.EventHandler(this.radioDispSrc_CheckedChanged);
            // 
            // radioDispDst
            // 
            this.radioDispDst.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDispDst.Location = new System.Drawing.Point(428, 10);
            this.radioDispDst.Name = "radioDispDst";
            this.radioDispDst.Size = new System.Drawing.Size(131, 32);
            this.radioDispDst.TabIndex = 25;
            this.radioDispDst.TabStop = true;
            this.radioDispDst.Text = "結果画像";
            this.radioDispDst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDispDst.UseVisualStyleBackColor = true;
            this.radioDispDst.CheckedChanged += new System.EventHandler(this.radioDispDst_CheckedChanged);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 592);
            this.Controls.Add(this.radioDispDst);
            this.Controls.Add(this.radioDispSrc);
            this.Controls.Add(this.radioDispMaster);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSaveImage);
            this.Controls.Add(this.btnLoadImage);
            this.Controls.Add(this.btnGrab);
            this.Controls.Add(this.btnExeRegion);
            this.Controls.Add(this.btnOr);
            this.Controls.Add(this.btnEOR);
            this.Controls.Add(this.btnAnd);
            this.Controls.Add(this.axFvxChangeImage1);
            this.Controls.Add(this.axFvxBinFilter1);
            this.Controls.Add(this.axFvxROI1);
            this.Controls.Add(this.axFvxVideo1);
            this.Controls.Add(this.axFvxFileAccess1);
            this.Controls.Add(this.axFvxImageTemp);
            this.Controls.Add(this.axFvxImageDstBin);
            this.Controls.Add(this.axFvxImageSrcBin);
            this.Controls.Add(this.axFvxImageMasterBin);
            this.Controls.Add(this.axFvxImageSrc);
            this.Controls.Add(this.axFvxImageMaster);
            this.Controls.Add(this.axFvxDisplayEx1);
            this.Name = "frmMain";
            this.Text = "FVXSample - 2値論理演算";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axFvxFileAccess1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxVideo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxROI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxChangeImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxBinFilter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageDstBin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageSrcBin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageMasterBin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxImageMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFvxDisplayEx1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private AxFVXCOMDISPLAYEXLib.AxFvxDisplayEx axFvxDisplayEx1;
        private AxFVXCOMIMAGELib.AxFvxImage axFvxImageMaster;
        private AxFVXCOMIMAGELib.AxFvxImage axFvxImageSrc;
        private AxFVXCOMIMAGELib.AxFvxImage axFvxImageMasterBin;
        private AxFVXCOMIMAGELib.AxFvxImage axFvxImageSrcBin;
        private AxFVXCOMIMAGELib.AxFvxImage axFvxImageDstBin;
        private AxFVXCOMIMAGELib.AxFvxImage axFvxImageTemp;
        private AxFVXCOMFILEACCESSLib.AxFvxFileAccess axFvxFileAccess1;
        private AxFVXCOMVIDEOLib.AxFvxVideo axFvxVideo1;
        private AxFVXCOMROILib.AxFvxROI axFvxROI1;
        private AxFVXCOMBINFILTERLib.AxFvxBinFilter axFvxBinFilter1;
        private AxFVXCOMCHANGEIMAGELib.AxFvxChangeImage axFvxChangeImage1;
        private System.Windows.Forms.Button btnAnd;
        private System.Windows.Forms.Button btnEOR;
        private System.Windows.Forms.Button btnOr;
        private System.Windows.Forms.Button btnExeRegion;
        private System.Windows.Forms.Button btnGrab;
        private System.Windows.Forms.Button btnLoadImage;
        private System.Windows.Forms.Button btnSaveImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBinLevel;
        private System.Windows.Forms.RadioButton radioDispMaster;
        private System.Windows.Forms.RadioButton radioDispSrc;
        private System.Windows.Forms.RadioButton radioDispDst;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;





    }
}
