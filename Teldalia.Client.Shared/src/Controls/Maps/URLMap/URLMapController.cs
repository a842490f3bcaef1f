/*
 * Puts a docked WebBrowser in a user control and loads whatever URL Navigate is given. The
 * browser's own context menu is turned off once a page has been requested.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

using Teldalia.Client.Shared.Controls.Maps.Interfaces;
using Teldalia.Client.Shared.Controls.Maps.Common;

namespace Teldalia.Client.Shared.Controls.Maps.URLMap
{
    using WebBrowser = System.Windows.Forms.WebBrowser;

    /// <summary>URLMapController 컨트롤</summary>
    public class URLMapController : UserControl
    {
        /// <summary>생산성을 위해 필요한 컨테이너</summary>
        private System.ComponentModel.IContainer components;

        ///<summary>웹 브라우져</summary>
        private WebBrowser webBrowser;

        ///<summary>생성자</summary>
        public URLMapController()
        {
            // 유저 인터 페이스 초기화
            InitializeComponent();
        }

        /// <summary>리소스 정리 작업</summary>
        protected override void Dispose(bool disposing)
        {
            // Runs before the component container and the base control are disposed. It currently
            // has no work to do.
            BeforeDisposeComponents(disposing);

            // 컨테이너가 널이 아닌경우 정리한다.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>리소스 정리 이전에 해야 할 작업을 정의한다.</summary>
        private void BeforeDisposeComponents(bool disposing)
        {
        }

        ///<summary>전달된 URL을 웹브라우져에 로딩시킴</summary>
        public void Navigate(string urlAddress)
        {
            // The browser is the one created in InitializeComponent, so calling this before the
            // constructor has finished would fail.
            webBrowser.Navigate(urlAddress);

            // The context menu is enabled in InitializeComponent, so it stays available until the
            // first Navigate call switches it off.
            webBrowser.IsWebBrowserContextMenuEnabled = false;
        }

        /// <summary>유저인터페이스 컴포넌트 초기화</summary>
        private void InitializeComponent()
        {
            // webBrowser 초기화
            this.webBrowser = new WebBrowser();

            this.SuspendLayout();

            //
            // webBrowser
            //
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.DocumentText = "";
            this.webBrowser.IsWebBrowserContextMenuEnabled = true;

            this.webBrowser.Location = new Point(0, 0);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ObjectForScripting = null;
            this.webBrowser.ScrollBarsEnabled = true;
            this.webBrowser.Size = new Size(497, 411);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.Text = "cEXWB1";

            //
            // URLMapController
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser);
            this.Name = "URLMapController";
            this.Size = new Size(497, 411);
            this.ResumeLayout(false);
        }
    }
}
