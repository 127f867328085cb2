/*
 * Sets up the system-settings UI for the module's work item and maps command names to views. Run
 * calls four setup steps in a fixed order; of these, only ExtendToolStrip does anything, adding
 * one button to the main toolbar. Two handlers share the command names. ShowSystemSettingViews
 * opens content views by name. ShowBootTreeViews places the navigation tree in LeftWorkspace. Tree
 * nodes and the toolbar button carry command names in their Tag, which these handlers match
 * against Command.Name.
 */
using System;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Constants;
using Microsoft.Practices.CompositeUI.Commands;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using System.Drawing;
using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.SystemSettingModule
{
    public class ModuleController : WorkItemController
    {
        /// <summary>
        /// Steps run in sequence within the controller's work item; the empty steps add nothing.
        /// </summary>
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
        /// <summary>
        /// 增加菜单项
        /// </summary>
        private void ExtendMenu()
        {
  
        }
        /// <summary>
        /// 工具条扩展
        /// </summary>
        private void ExtendToolStrip()
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            // The FREE edition gets a different icon; every other version type uses the standard
            // image.
            if (PublicInfo.VersionType == EnumVersionType.FREE)
            {
                toolStripButton.Image = ModuleImages.M9FreeSystemSetting1;
            }
            else
            {
                toolStripButton.Image = ModuleImages.SystemSettingImg;
            }
            // The button's name is "SystemSettingToolStripButton"; its caption is the Chinese
            // label " 系统管理 " (System Management), padded with spaces.
            toolStripButton.Name = "SystemSettingToolStripButton";
            toolStripButton.Text = " 系统管理 ";
            toolStripButton.ForeColor = Color.White; 
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;

            // The button is added to the UI extension site registered as "MainToolbar"; that site
            // must already exist in the work item.
            WorkItem.UIExtensionSites["MainToolbar"].Add<ToolStripButton>(toolStripButton);

            // The Tag holds the command name SystemSettingCmd, which ShowBootTreeViews handles.
            toolStripButton.Tag = "SystemSettingCmd";
        }

        private void AddViews()
        {
        }

        /// <summary>
        /// 显示界面
        /// </summary>
        [CommandHandler("SSBootTreeCmd")]
        [CommandHandler("Sys_UserCmd")]
        [CommandHandler("Sys_HelpCmd")]
        [CommandHandler("Sys_DataBaseCmd")]
        [CommandHandler("SSWelcomeCmd")]
        [CommandHandler("Sys_LogCmd")]
        [CommandHandler("Sys_VersionCmd")]
        [CommandHandler("Sys_UpdateCmd")]
        [CommandHandler("Sys_AboutCmd")]
        public void ShowSystemSettingViews(object sender, EventArgs e)
        {
            // The sender is cast to Command; a sender of any other type throws
            // InvalidCastException here.
            Command thisCommand = (Command)sender;
            // Names bound by attribute but absent from this switch, such as Sys_DataBaseCmd or
            // Sys_VersionCmd, leave the method without showing a view.
            switch (thisCommand.Name)
            {
                case "SSWelcomeCmd":
                    ShowViewInWorkspace<SSWelcomeView>();
                    break;
                case "Sys_UserCmd":
                    ShowViewInWorkspace<Sys_UserView>();
                    break;
                case "Sys_LogCmd":
                    ShowViewInWorkspace<Sys_LogView>();
                    break;
                case "Sys_UpdateCmd":
                    ShowViewInWorkspace<Sys_UpdateView>();
                    break;
                case "Sys_AboutCmd":
                    ShowViewInWorkspace<Sys_AboutView>();
                    break;
                case "Sys_HelpCmd":
                    ShowViewInWorkspace<Sys_HelpView>();
                    break;
            }
        }

        /// <summary>
        /// SSBootTreeCmd is also bound to ShowSystemSettingViews, but only this handler acts on it,
        /// placing the tree in LeftWorkspace; the toolbar button's SystemSettingCmd opens the tree too.
        /// </summary>
        [CommandHandler("SSBootTreeCmd")]
        [CommandHandler("SystemSettingCmd")]
        public void ShowBootTreeViews(object sender, EventArgs e)
        {
            Command thisCommand = (Command)sender;
            switch (thisCommand.Name)
            {
                case "SSBootTreeCmd":
                case "SystemSettingCmd":
                    // Both names open the same tree view in the workspace named "LeftWorkspace".
                    ShowViewInWorkspace<SSBootTreeView>("LeftWorkspace");
                    break;
            }
        }
    }
}
