/*
 * Adds an online-verification button to the shell's main toolbar and maps command names to views.
 * Run performs its setup steps in a fixed order, and only the toolbar step has a body. The command
 * handlers take the firing Command as sender and switch on its Name to pick a view type.
 * OnlineVerifyCmd and OVBootTreeCmd both place OVBootTreeView in "LeftWorkspace". Every other name
 * shows its view through the ShowViewInWorkspace overload that takes no workspace name.
 */
using System;
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI;
using Pelbevio.eTax.Infrastructure.Interface.Constants;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Practices.CompositeUI.Commands;

namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// Relies on the WorkItem inherited from WorkItemController for the extension sites and
    /// commands used below.
    /// </summary>
    public class ModuleController : WorkItemController
    {
        public override void Run()
        {
            AddServices();
            ExtendMenu();
            ExtendToolStrip();
            AddViews();
        }

        private void AddServices()
        {

        }

        private void ExtendMenu()
        {
        }

        private void ExtendToolStrip()
        {
            //Button
            ToolStripButton tsbConnectWASU = new ToolStripButton();
            // The icon comes from the module's ModuleImages resources, and ImageAboveText stacks
            // it over the padded label.
            tsbConnectWASU.Image = ModuleImages.OnlineVerifyImg;
            tsbConnectWASU.Name = "OnlineVerifyToolStripButton";
            tsbConnectWASU.Text = "  网上认证  ";
            tsbConnectWASU.ForeColor = Color.White;
            tsbConnectWASU.TextImageRelation = TextImageRelation.ImageAboveText;
            // The "MainToolbar" key must match the name under which the shell registered its
            // toolbar site.
            WorkItem.UIExtensionSites["MainToolbar"].Add(tsbConnectWASU);
            // The Tag names the command this button raises; it must equal a handled command name,
            // here "OnlineVerifyCmd", which opens the module's navigation tree.
            tsbConnectWASU.Tag = "OnlineVerifyCmd";
        }

        private void AddViews()
        {
        }

        //主菜单
        [CommandHandler("OV_ZZ_SearchCmd")]
        [CommandHandler("OV_ZZ_ReceiveCmd")]
        [CommandHandler("OV_ZZ_RecoverCmd")]
        [CommandHandler("OnlineVerifyCmd")]
        [CommandHandler("OV_ZZ_NetSearchCmd")]
        [CommandHandler("OV_YS_InputByScanCmd")]
        [CommandHandler("OV_YS_InputByHandCmd")]
        [CommandHandler("OV_YS_VerifyCmd")]
        [CommandHandler("OV_ZZ_ExportCmd")]
        [CommandHandler("OV_ZZ_InputByScanCmd")]
        [CommandHandler("OV_YS_SearchCmd")]
        [CommandHandler("OV_ZZ_InputByHandCmd")]
        public void ShowOnlineVerifyViews(object sender, EventArgs e)
        {
            // The cast assumes the framework passes the firing Command as sender; any other sender
            // type throws InvalidCastException.
            Command cmd = (Command)sender;
            // Each of the twelve names in the attributes above has a case here, so a name added to
            // the attributes without a matching case shows nothing.
            switch (cmd.Name)
            {
                // The toolbar button's command opens the module's navigation tree.
                case "OnlineVerifyCmd":
                    this.ShowViewInWorkspace<OVBootTreeView>("LeftWorkspace");
                    break;
                case "OV_ZZ_InputByScanCmd":
                    // With no workspace name, this view goes to the overload's default workspace
                    // rather than to LeftWorkspace.
                    this.ShowViewInWorkspace<OV_ZZ_InputByScanView>();
                    break;
                case "OV_ZZ_InputByHandCmd":
                    this.ShowViewInWorkspace<OV_ZZ_InputByHandView>();
                    break;
                case "OV_ZZ_ExportCmd":
                    this.ShowViewInWorkspace<OV_ZZ_ExportView>();
                    break;
                case "OV_ZZ_ReceiveCmd":
                    this.ShowViewInWorkspace<OV_ZZ_ReceiveView>();
                    break;
                case "OV_ZZ_RecoverCmd":
                    this.ShowViewInWorkspace<OV_ZZ_RecoverView>();
                    break;
                case "OV_ZZ_SearchCmd":
                    this.ShowViewInWorkspace<OV_ZZ_SearchView>();
                    break;
                case "OV_ZZ_NetSearchCmd":
                    this.ShowViewInWorkspace<OV_ZZ_NetSearchView>();
                    break;
                // The YS group mirrors the ZZ input views, with scan and hand-entry variants, and
                // adds verify and search views of its own.
                case "OV_YS_InputByScanCmd":
                    this.ShowViewInWorkspace<OV_YS_InputByScanView>();
                    break;
                case "OV_YS_InputByHandCmd":
                    this.ShowViewInWorkspace<OV_YS_InputByHandView>();
                    break;
                case "OV_YS_VerifyCmd":
                    this.ShowViewInWorkspace<OV_YS_VerifyView>();
                    break;
                case "OV_YS_SearchCmd":
                    this.ShowViewInWorkspace<OV_YS_SearchView>();
                    break;
            }
        }

        //左树菜单
        [CommandHandler("OVBootTreeCmd")]
        public void ShowBootTreeViews(object sender, EventArgs e)
        {
            // Same cast rule as the main handler: the sender must be the Command being handled.
            Command cmd = (Command)sender;
            switch (cmd.Name)
            {
                //导航树
                case "OVBootTreeCmd":
                    // This shows the same view as OnlineVerifyCmd does, so the tree can be opened
                    // through either command.
                    this.ShowViewInWorkspace<OVBootTreeView>("LeftWorkspace");
                    break;

            }
        }


    }
}
