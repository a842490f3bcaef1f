namespace Teldalia.Client.BackupViewer.Pages {
    partial class PageVerifyDigitalSignature {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.lblFilePath = new DevExpress.XtraEditors.LabelControl();
            this.teKeyCode = new DevExpress.XtraEditors.TextEdit();
            this.lblKey = new DevExpress.XtraEditors.LabelControl();
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.btnVerify = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teKeyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit1
            // 
            this.buttonEdit1.Location = new System.Drawing.Point(73, 0);
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit1.Size = new System.Drawing.Size(302, 20);
            this.buttonEdit1.TabIndex = 0;
            // 
            // lblFilePath
            // 
            this.lblFilePath.Location = new System.Drawing.Point(3, 3);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(54, 14);
            this.lblFilePath.TabIndex = 1;
            this.lblFilePath.Text = "FilePath : ";
            // 
            // teKeyCode
            // 
            this.teKeyCode.Location = new System.Drawing.Point(73, 26);
            this.teKeyCode.Name = "teKeyCode";
            this.teKeyCode.Size = new System.Drawing.Size(100, 20);
            this.teKeyCode.TabIndex = 2;
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(3, 29);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(64, 14);
            this.lblKey.TabIndex = 3;
            this.lblKey.Text = "Key Code : ";
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(3, 55);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(45, 14);
            this.lblResult.TabIndex = 4;
            this.lblResult.Text = "Result : ";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(73, 52);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(100, 20);
            this.textEdit1.TabIndex = 5;
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(179, 26);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(75, 23);
            this.btnVerify.TabIndex = 6;
            this.btnVerify.Text = "Verify";
            // 
            // PageVerifyDigitalSignature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.teKeyCode);
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.buttonEdit1);
            this.Name = "PageVerifyDigitalSignature";
            this.Size = new System.Drawing.Size(381, 222);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teKeyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private DevExpress.XtraEditors.LabelControl lblFilePath;
        private DevExpress.XtraEditors.TextEdit teKeyCode;
        private DevExpress.XtraEditors.LabelControl lblKey;
        private DevExpress.XtraEditors.LabelControl lblResult;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton btnVerify;

        #endregion
    }
}
