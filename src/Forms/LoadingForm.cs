/*
 * Runs the startup chain behind a waiting indicator: loading user info, fetching the server list,
 * fetching the config, and then switching the parent PanelForm to the main form. Each step starts
 * the next one from its result callback, so the steps always run in that order. Any failure hides
 * the indicator, shows the error through the parent and reveals a retry button, which restarts the
 * chain at the login step. When a login that is not of the Auto type fails, the user info is reset
 * and the login is tried again without asking the user. Closing the form removes all four result
 * handlers from EventObserver.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using v2rayN.Controller;
using v2rayN.Mode;
using v2rayN.Properties;

namespace v2rayN.Forms
{
    public class LoadingForm : BaseForm
    {
        //接受主窗体
        PanelForm m_Parent;

        /// <summary>
        /// 构造函数
        /// </summary>
        public LoadingForm(PanelForm parent)
        {
            InitializeComponent();
            // Repeats the designer setting for ShowIcon.
            ShowIcon = false;

            m_Parent = parent;
            Load += FormLoad;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FormLoad(object sender, EventArgs e)
        {
            // Centres the retry button horizontally and places it Utils.orgY above the bottom
            // edge; e.g. a 400×640 form and a 360×50 button give x = 20, y = 590 − orgY.
            btnRetry.Location = new Point((this.Width - btnRetry.Width) / 2, this.Height - btnRetry.Height - Utils.orgY);
            btnRetry.Visible = false;
            ShowWaiting("正在加载");
            // Requests a delayed event after 100; the login call itself is made in the DelayEvent
            // override below.
            StartDelayEvent(100);
        }

        public override void DelayEvent()
        {
            // Skips the login request if the form was already disposed before the delay ran out.
            if (!this.IsDisposed)
            {
                //加载用户信息
                UserInfoController.GetInstance().Update(OnLoginEvent);
            }
        }

        //关闭
        protected override void OnClosed(EventArgs e)
        {
            // Removes every handler this form can pass as a callback, so no result is delivered to
            // the form after it has been closed.
            EventObserver.GetInstance().Remove(OnLoadingEvent);
            EventObserver.GetInstance().Remove(OnLoginEvent);
            EventObserver.GetInstance().Remove(OnServerListEvent);
            EventObserver.GetInstance().Remove(OnConInfoEvent);
            base.OnClosed(e);
        }

        //本地数据加载
        private void OnLoadingEvent(ResultType eResult, string strMsg)
        {
            if (eResult == ResultType.Succeed)
            {
                // Once local data has loaded, the chain continues with the login step.
                UserInfoController.GetInstance().Update(OnLoginEvent);
            }
            else //加载失败
            {
                if (!this.IsDisposed)
                {
                    // UI changes go through Invoke, so the callback may come from any thread; the
                    // IsDisposed check before it keeps a closed form from being invoked.
                    this.Invoke(new System.Action(() =>
                    {
                        HideWaiting();
                        btnRetry.Visible = true;
                        ShowMessage(m_Parent, strMsg);
                    }));
                }
            }
        }

        //登录完成
        private void OnLoginEvent(ResultType eResult, string strMsg)
        {
            if (eResult != ResultType.Succeed)
            {
                // Any login type other than Auto is reset and retried with this same handler; in
                // this method, only a failed Auto login shows the error and the retry button.
                if (UserInfo.GetInstance().logintype != UserInfo.Logintype.Auto)
                {
                    UserInfo.GetInstance().Reset();
                    UserInfoController.GetInstance().Update(OnLoginEvent);
                }
                else
                {
                    if (!this.IsDisposed)
                    {
                        this.Invoke(new System.Action(() =>
                        {
                            HideWaiting();
                            btnRetry.Visible = true;
                            ShowMessage(m_Parent, strMsg);
                        }));
                    }
                }
            }
            else
            {
                //获取服务器列表
                ListController.GetInstance().GetServerList(OnServerListEvent);
            }
        }

        //服务器列表
        private void OnServerListEvent(ResultType eResult, string strMsg)
        {
            if (eResult == ResultType.Succeed)
            {
                //获取配置信息
                ConfigController.GetInstance().GetConfigInfo(OnConInfoEvent);
            }
            else
            {
                if (!this.IsDisposed)
                {
                    this.Invoke(new System.Action(() =>
                    {
                        HideWaiting();
                        btnRetry.Visible = true;
                        ShowMessage(m_Parent, strMsg);
                    }));
                }
            }
        }

        //配置信息完成
        private void OnConInfoEvent(ResultType eResult, string strMsg)
        {                   
            if (!this.IsDisposed)
            {
                this.Invoke(new System.Action(() =>
                {
                    if (eResult == ResultType.Succeed)
                    {
                        // The shop list is requested with a null callback, so the switch to the
                        // main form does not wait for it.
                        ShopController.GetInstance().GetShopList(null);

                        //跳转主界面
                        m_Parent.RemoveAll();
                        // All forms are removed from the parent before the main form is shown, so
                        // this loading form does not stay in the parent's set.
                        m_Parent.ShowForm(FormType.MainForm);
                    }
                    else
                    {
                        HideWaiting();
                        btnRetry.Visible = true;
                        ShowMessage(m_Parent, strMsg);
                    }
                }));
            }                    
        }

        //重试
        private void btnRetry_Click(object sender, EventArgs e)
        {
            // A retry goes back to the login step, not the local-data step, and shows the
            // indicator again before the request is sent.
            ShowWaiting("正在加载");
            btnRetry.Visible = false;
            UserInfoController.GetInstance().Update(OnLoginEvent);
        }

        #region Designer generated code

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadingForm));
            this.btnRetry = new DSkin.Controls.DSkinButton();
            this.SuspendLayout();
            // 
            // btnRetry
            // 
            this.btnRetry.ButtonBorderWidth = 1;
            this.btnRetry.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRetry.HoverColor = System.Drawing.Color.Empty;
            this.btnRetry.HoverImage = global::v2rayN.Properties.Resources.app_btn1;
            this.btnRetry.Location = new System.Drawing.Point(7, 550);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.NormalImage = global::v2rayN.Properties.Resources.app_btn1;
            this.btnRetry.PressColor = System.Drawing.Color.Empty;
            this.btnRetry.PressedImage = global::v2rayN.Properties.Resources.app_btn2;
            this.btnRetry.Radius = 10;
            this.btnRetry.ShowButtonBorder = true;
            this.btnRetry.Size = new System.Drawing.Size(360, 50);
            this.btnRetry.TabIndex = 0;
            this.btnRetry.Text = "重试";
            this.btnRetry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetry.TextPadding = 0;
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            // 
            // LoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::v2rayN.Properties.Resources.loading_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderWidth = 0;
            this.CaptionHeight = 5;
            this.CaptionShowMode = DSkin.TextShowModes.Hide;
            this.ClientSize = new System.Drawing.Size(400, 640);
            this.Controls.Add(this.btnRetry);
            this.HaloColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconRectangle = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.IsLayeredWindowForm = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MoveMode = DSkin.Forms.MoveModes.None;
            this.Name = "LoadingForm";
            this.ShadowWidth = 1;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.Text = "";
            this.ResumeLayout(false);

        }
        private DSkin.Controls.DSkinButton btnRetry;
        #endregion
    }
}
