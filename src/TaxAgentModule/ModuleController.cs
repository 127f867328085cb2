/*
 * Adds the tax agent entry to the shell's main toolbar and opens the module's views on command.
 * Run calls four setup steps in turn, but only the toolbar step has a body. One handler is bound
 * to eight command names and switches on the sending command's name to choose which view to show
 * and where.
 */
using System;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Constants;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using System.Drawing;
using Pelbevio.eTax.TaxAgent.Forms;

namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// 税务代理模块
    /// </summary>
    /// <remarks></remarks>
    public class ModuleController : WorkItemController
    {
        /// <summary>Runs this instance.</summary>
        public override void Run()
        {
            this.AddServices();
            this.ExtendMenu();
            this.ExtendToolStrip();
            this.AddViews();
        }

        /// <summary>Adds the services.</summary>
        /// <remarks></remarks>
        private void AddServices()
        {
        }

        /// <summary>功能菜单栏 暂未用</summary>
        /// <remarks></remarks>
        private void ExtendMenu()
        {
        }

        /// <summary>Extends the tool strip.</summary>
        /// <remarks></remarks>
        private void ExtendToolStrip()
        {
            System.Windows.Forms.ToolStripButton button = new System.Windows.Forms.ToolStripButton();
            // Only the two STAT version types get the M9 image; every other version type falls
            // through to the default tax agent image.
            if (PublicInfo.VersionType == EnumVersionType.STAT_SCBS || PublicInfo.VersionType == EnumVersionType.STAT_JRBS)
            {
                button.Image = Pelbevio.eTax.Infrastructure.Interface.Constants.ModuleImages.M9TaxAgentImg;
            }
            else
            {
                button.Image = Pelbevio.eTax.Infrastructure.Interface.Constants.ModuleImages.TaxAgentImg;
               
            }
            button.Name = "HomeToolStripButton";
            button.Text = "  " + "税务代理" + "  ";
            button.ForeColor = System.Drawing.Color.White;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            // The button is added through the extension site looked up by the literal key
            // "MainToolbar", and its Tag is set only after it has been added.
            this.WorkItem.UIExtensionSites["MainToolbar"].Add(button);
            // The Tag holds "TaxAgentCmd", the same string as one of the command names handled by
            // ShowTABootTreeViews, whose case opens the boot tree view.
            button.Tag = "TaxAgentCmd";
        }

        /// <summary>Adds the views.</summary>
        /// <remarks></remarks>
        private void AddViews()
        {
        }

        /// <summary>按命令名显示税务代理视图</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler("TA_DL_InfoCmd")]
        [CommandHandler("TABootTreeCmd")]
        [CommandHandler("TaxAgentCmd")]
        [CommandHandler("TAWelcomeCmd")]
        [CommandHandler("TAChangeNSRCmd")]
        [CommandHandler("TASys_CompCmd")]
        [CommandHandler("TASys_UserCompCmd")]
        [CommandHandler("TASys_CompTreeCmd")]
        public void ShowTABootTreeViews(object sender, EventArgs e)
        {
            // The direct cast assumes the sender is a Command; any other sender throws
            // InvalidCastException before the switch is reached.
            Command c = (Command)sender;
            switch (c.Name)
            {
                // The boot tree command and the module's toolbar command share one case, so both
                // open the boot tree view in "LeftWorkspace"; every other case uses the overload
                // with no workspace argument.
                case "TABootTreeCmd":
                case "TaxAgentCmd":
                    this.ShowViewInWorkspace<TABootTreeView>("LeftWorkspace");
                    break;
                case "TAWelcomeCmd":
                    this.ShowViewInWorkspace<TAWelcomeView>();
                    break;
                case "TAChangeNSRCmd":
                    this.ShowViewInWorkspace<TAChangeNSRView>();
                    break;
                case "TASys_CompCmd":
                    this.ShowViewInWorkspace<TASys_CompView>();
                    break;
                case "TASys_UserCompCmd":
                    this.ShowViewInWorkspace<TASys_UserCompView>();
                    break;
                case "TASys_CompTreeCmd":
                    this.ShowViewInWorkspace<TASys_CompTreeView>();
                    break;
                case "TA_DL_InfoCmd":
                    this.ShowViewInWorkspace<TA_DL_InfoView>();
                    break;
            }
        }


    }
}
