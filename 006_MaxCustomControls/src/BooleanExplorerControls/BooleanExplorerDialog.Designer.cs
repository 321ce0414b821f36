namespace MaxCustomControls.BooleanExplorerControls
{
    using MaxCustomControls.Controls;
    partial class BooleanExplorerDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mMenuStrip = new ExplorerMenuStrip();
            this.mSceneBooleanSelectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneBooleanSelectAllMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneBooleanSelectNoneMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneBooleanSelectInvertMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mSceneBooleanFindCaseSensitiveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneBooleanFindUsingWildcardsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneBooleanFindUsingRegularExpressionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneBooleanDisplayMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneBooleanDisplayObjectsMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mSceneBooleanExpandAllMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneBooleanExpandSelectedMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneBooleanCollapseAllMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneBooleanCollapseSelectedMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneBooleanToolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneBooleanSelectInSceneMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mSceneBooleanLockEditingMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneBooleanCustomizeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneBooleanColumnChooserMenuItem = new MaxCustomControls.CommandSystem.CommandMenuItem();
            this.mSceneBooleanToolbarsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneBooleanFindToggleOnOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneBooleanSelectionToggleOnOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSceneBooleanToolsToggleOnOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.mToolStripContainer.ContentPanel.SuspendLayout();
            this.mToolStripContainer.SuspendLayout();
            this.mMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMenuStrip
            // 
            this.mMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneBooleanSelectMenu,
            this.mSceneBooleanDisplayMenu,
            this.mSceneBooleanToolsMenuItem,
            this.mSceneBooleanCustomizeMenu});
            this.mMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mMenuStrip.Name = "mMenuStrip";
            this.mMenuStrip.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.mMenuStrip.Size = new System.Drawing.Size(857, 24);
            this.mMenuStrip.TabIndex = 0;
            this.mMenuStrip.Text = "mMenuStrip";
            this.mMenuStrip.ForeColor = ManagedServices.CuiUpdater.GetInstance().GetMaxTextColor();
            this.mMenuStrip.BackColor = ManagedServices.CuiUpdater.GetInstance().GetControlColor();
            // 
            // mSceneBooleanSelectMenu
            // 
            this.mSceneBooleanSelectMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneBooleanSelectAllMenuItem,
            this.mSceneBooleanSelectNoneMenuItem,
            this.mSceneBooleanSelectInvertMenuItem,
            this.mToolStripSeparator1,
            this.mSceneBooleanFindCaseSensitiveMenuItem,
            this.mSceneBooleanFindUsingWildcardsMenuItem,
            this.mSceneBooleanFindUsingRegularExpressionsMenuItem});
            this.mSceneBooleanSelectMenu.Name = "mSceneBooleanSelectMenu";
            this.mSceneBooleanSelectMenu.Size = new System.Drawing.Size(166, 20);
            this.mSceneBooleanSelectMenu.Text = "mSceneBooleanSelectMenu";
            // 
            // mSceneBooleanSelectAllMenuItem
            // 
            this.mSceneBooleanSelectAllMenuItem.Name = "mSceneBooleanSelectAllMenuItem";
            this.mSceneBooleanSelectAllMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneBooleanSelectAllMenuItem.Text = "mSceneBooleanSelectAllMenuItem";
            // 
            // mSceneBooleanSelectNoneMenuItem
            // 
            this.mSceneBooleanSelectNoneMenuItem.Name = "mSceneBooleanSelectNoneMenuItem";
            this.mSceneBooleanSelectNoneMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneBooleanSelectNoneMenuItem.Text = "mSceneBooleanSelectNoneMenuItem";
            // 
            // mSceneBooleanSelectInvertMenuItem
            // 
            this.mSceneBooleanSelectInvertMenuItem.Name = "mSceneBooleanSelectInvertMenuItem";
            this.mSceneBooleanSelectInvertMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneBooleanSelectInvertMenuItem.Text = "mSceneBooleanSelectInvertMenuItem";
            // 
            // mToolStripSeparator1
            // 
            this.mToolStripSeparator1.Name = "mToolStripSeparator1";
            this.mToolStripSeparator1.Size = new System.Drawing.Size(364, 6);
            // 
            // mSceneBooleanFindCaseSensitiveMenuItem
            // 
            this.mSceneBooleanFindCaseSensitiveMenuItem.CheckOnClick = true;
            this.mSceneBooleanFindCaseSensitiveMenuItem.Name = "mSceneBooleanFindCaseSensitiveMenuItem";
            this.mSceneBooleanFindCaseSensitiveMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneBooleanFindCaseSensitiveMenuItem.Text = "mSceneBooleanFindCaseSensitiveMenuItem";
            // 
            // mSceneBooleanFindUsingWildcardsMenuItem
            // 
            this.mSceneBooleanFindUsingWildcardsMenuItem.Checked = true;
            this.mSceneBooleanFindUsingWildcardsMenuItem.CheckOnClick = true;
            this.mSceneBooleanFindUsingWildcardsMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mSceneBooleanFindUsingWildcardsMenuItem.Name = "mSceneBooleanFindUsingWildcardsMenuItem";
            this.mSceneBooleanFindUsingWildcardsMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneBooleanFindUsingWildcardsMenuItem.Text = "mSceneBooleanFindUsingWildcardsMenuItem";
            // 
            // mSceneBooleanFindUsingRegularExpressionsMenuItem
            // 
            this.mSceneBooleanFindUsingRegularExpressionsMenuItem.CheckOnClick = true;
            this.mSceneBooleanFindUsingRegularExpressionsMenuItem.Name = "mSceneBooleanFindUsingRegularExpressionsMenuItem";
            this.mSceneBooleanFindUsingRegularExpressionsMenuItem.Size = new System.Drawing.Size(367, 22);
            this.mSceneBooleanFindUsingRegularExpressionsMenuItem.Text = "mSceneBooleanFindUsingRegularExpressionsMenuItem";
            // 
            // mSceneBooleanDisplayMenu
            // 
            this.mSceneBooleanDisplayMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneBooleanExpandAllMenuItem,
            this.mSceneBooleanExpandSelectedMenuItem,
            this.mSceneBooleanCollapseAllMenuItem,
            this.mSceneBooleanCollapseSelectedMenuItem});
            this.mSceneBooleanDisplayMenu.Name = "mSceneBooleanDisplayMenu";
            this.mSceneBooleanDisplayMenu.Size = new System.Drawing.Size(178, 20);
            this.mSceneBooleanDisplayMenu.Text = "mSceneBooleanDisplayMenu";
            // 
            // mSceneBooleanExpandAllMenuItem
            // 
            this.mSceneBooleanExpandAllMenuItem.Name = "mSceneBooleanExpandAllMenuItem";
            this.mSceneBooleanExpandAllMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneBooleanExpandAllMenuItem.Text = "mSceneBooleanExpandAllMenuItem";
            // 
            // mSceneBooleanExpandSelectedMenuItem
            // 
            this.mSceneBooleanExpandSelectedMenuItem.Name = "mSceneBooleanExpandSelectedMenuItem";
            this.mSceneBooleanExpandSelectedMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneBooleanExpandSelectedMenuItem.Text = "mSceneBooleanExpandSelectedMenuItem";
            // 
            // mSceneBooleanCollapseAllMenuItem
            // 
            this.mSceneBooleanCollapseAllMenuItem.Name = "mSceneBooleanCollapseAllMenuItem";
            this.mSceneBooleanCollapseAllMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneBooleanCollapseAllMenuItem.Text = "mSceneBooleanCollapseAllMenuItem";
            // 
            // mSceneBooleanCollapseSelectedMenuItem
            // 
            this.mSceneBooleanCollapseSelectedMenuItem.Name = "mSceneBooleanCollapseSelectedMenuItem";
            this.mSceneBooleanCollapseSelectedMenuItem.Size = new System.Drawing.Size(349, 22);
            this.mSceneBooleanCollapseSelectedMenuItem.Text = "mSceneBooleanCollapseSelectedMenuItem";
            // 
            // mSceneBooleanToolsMenuItem
            // 
            this.mSceneBooleanToolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneBooleanSelectInSceneMenuItem,
            this.mToolStripSeparator4,
            this.mSceneBooleanLockEditingMenuItem});
            this.mSceneBooleanToolsMenuItem.Name = "mSceneBooleanToolsMenuItem";
            this.mSceneBooleanToolsMenuItem.Size = new System.Drawing.Size(188, 20);
            this.mSceneBooleanToolsMenuItem.Text = "mSceneBooleanToolsMenuItem";
            // 
            // mSceneBooleanSelectInSceneMenuItem
            // 
            this.mSceneBooleanSelectInSceneMenuItem.Name = "mSceneBooleanSelectInSceneMenuItem";
            this.mSceneBooleanSelectInSceneMenuItem.Size = new System.Drawing.Size(330, 22);
            this.mSceneBooleanSelectInSceneMenuItem.Text = "mSceneBooleanSelectInSceneMenuItem";
            // 
            // mToolStripSeparator4
            // 
            this.mToolStripSeparator4.Name = "mToolStripSeparator4";
            this.mToolStripSeparator4.Size = new System.Drawing.Size(327, 6);
            // 
            // mSceneBooleanLockEditingMenuItem
            // 
            this.mSceneBooleanLockEditingMenuItem.Name = "mSceneBooleanLockEditingMenuItem";
            this.mSceneBooleanLockEditingMenuItem.Size = new System.Drawing.Size(330, 22);
            this.mSceneBooleanLockEditingMenuItem.Text = "mSceneBooleanLockEditingMenuItem";
            // 
            // mSceneBooleanCustomizeMenu
            // 
            this.mSceneBooleanCustomizeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneBooleanColumnChooserMenuItem,
            this.mSceneBooleanToolbarsMenuItem});
            this.mSceneBooleanCustomizeMenu.Name = "mSceneBooleanCustomizeMenu";
            this.mSceneBooleanCustomizeMenu.Size = new System.Drawing.Size(191, 20);
            this.mSceneBooleanCustomizeMenu.Text = "mSceneBooleanCustomizeMenu";
            // 
            // mSceneBooleanColumnChooserMenuItem
            // 
            this.mSceneBooleanColumnChooserMenuItem.Name = "mSceneBooleanColumnChooserMenuItem";
            this.mSceneBooleanColumnChooserMenuItem.Size = new System.Drawing.Size(301, 22);
            this.mSceneBooleanColumnChooserMenuItem.Text = "mSceneBooleanColumnChooserMenuItem";
            // 
            // mSceneBooleanToolbarsMenuItem
            // 
            this.mSceneBooleanToolbarsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSceneBooleanFindToggleOnOffMenuItem,
            this.mSceneBooleanSelectionToggleOnOffMenuItem,
            this.mSceneBooleanToolsToggleOnOffMenuItem});
            this.mSceneBooleanToolbarsMenuItem.Name = "mSceneBooleanToolbarsMenuItem";
            this.mSceneBooleanToolbarsMenuItem.Size = new System.Drawing.Size(301, 22);
            this.mSceneBooleanToolbarsMenuItem.Text = "mSceneBooleanToolbarsMenuItem";
            // 
            // mSceneBooleanFindToggleOnOffMenuItem
            // 
            this.mSceneBooleanFindToggleOnOffMenuItem.Checked = true;
            this.mSceneBooleanFindToggleOnOffMenuItem.CheckOnClick = true;
            this.mSceneBooleanFindToggleOnOffMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mSceneBooleanFindToggleOnOffMenuItem.Name = "mSceneBooleanFindToggleOnOffMenuItem";
            this.mSceneBooleanFindToggleOnOffMenuItem.Size = new System.Drawing.Size(332, 22);
            this.mSceneBooleanFindToggleOnOffMenuItem.Text = "mSceneBooleanFindToggleOnOffMenuItem";
            // 
            // mSceneBooleanSelectionToggleOnOffMenuItem
            // 
            this.mSceneBooleanSelectionToggleOnOffMenuItem.Checked = true;
            this.mSceneBooleanSelectionToggleOnOffMenuItem.CheckOnClick = true;
            this.mSceneBooleanSelectionToggleOnOffMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mSceneBooleanSelectionToggleOnOffMenuItem.Name = "mSceneBooleanSelectionToggleOnOffMenuItem";
            this.mSceneBooleanSelectionToggleOnOffMenuItem.Size = new System.Drawing.Size(332, 22);
            this.mSceneBooleanSelectionToggleOnOffMenuItem.Text = "mSceneBooleanSelectionToggleOnOffMenuItem";
            // 
            // mSceneBooleanToolsToggleOnOffMenuItem
            // 
            this.mSceneBooleanToolsToggleOnOffMenuItem.Checked = true;
            this.mSceneBooleanToolsToggleOnOffMenuItem.CheckOnClick = true;
            this.mSceneBooleanToolsToggleOnOffMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mSceneBooleanToolsToggleOnOffMenuItem.Name = "mSceneBooleanToolsToggleOnOffMenuItem";
            this.mSceneBooleanToolsToggleOnOffMenuItem.Size = new System.Drawing.Size(332, 22);
            this.mSceneBooleanToolsToggleOnOffMenuItem.Text = "mSceneBooleanToolsToggleOnOffMenuItem";
            // 
            // mToolStripContainer
            // 
            // 
            // mToolStripContainer.ContentPanel
            // 
            this.mToolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(2);
            this.mToolStripContainer.ContentPanel.Size = new System.Drawing.Size(857, 466);
            this.mToolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mToolStripContainer.Location = new System.Drawing.Point(0, 24);
            this.mToolStripContainer.Margin = new System.Windows.Forms.Padding(2);
            this.mToolStripContainer.Name = "mToolStripContainer";
            this.mToolStripContainer.Size = new System.Drawing.Size(857, 491);
            this.mToolStripContainer.TabIndex = 1;
            this.mToolStripContainer.Text = "mToolStripContainer";
            // 
            // BooleanExplorerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 515);
            this.Controls.Add(this.mToolStripContainer);
            this.Controls.Add(this.mMenuStrip);
            this.MainMenuStrip = this.mMenuStrip;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.KeyPreview = true;
            this.Name = "BooleanExplorerDialog";
            this.Text = "BooleanExplorerDialog";
            this.mMenuStrip.ResumeLayout(false);
            this.mMenuStrip.PerformLayout();
            this.mToolStripContainer.ContentPanel.ResumeLayout(false);
            this.mToolStripContainer.ResumeLayout(false);
            this.mToolStripContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region protected members

        // container for tool bars and TreeList
        private System.Windows.Forms.ToolStripContainer mToolStripContainer;

        // menu strip at the top of the dialog
        private ExplorerMenuStrip mMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanSelectMenu;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanDisplayMenu;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanToolsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanCustomizeMenu;
        private CommandSystem.CommandMenuItem mSceneBooleanSelectAllMenuItem;
        private CommandSystem.CommandMenuItem mSceneBooleanSelectNoneMenuItem;
        private CommandSystem.CommandMenuItem mSceneBooleanSelectInvertMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanFindCaseSensitiveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanFindUsingWildcardsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanToolbarsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanFindUsingRegularExpressionsMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator3;
        private CommandSystem.CommandMenuItem mSceneBooleanLockEditingMenuItem;
        private CommandSystem.CommandMenuItem mSceneBooleanColumnChooserMenuItem;
        private System.Windows.Forms.ToolStripSeparator mToolStripSeparator4;
        private CommandSystem.CommandMenuItem mSceneBooleanExpandAllMenuItem;
        private CommandSystem.CommandMenuItem mSceneBooleanExpandSelectedMenuItem;
        private CommandSystem.CommandMenuItem mSceneBooleanCollapseAllMenuItem;
        private CommandSystem.CommandMenuItem mSceneBooleanCollapseSelectedMenuItem;
        private CommandSystem.CommandMenuItem mSceneBooleanSelectInSceneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanFindToggleOnOffMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanSelectionToggleOnOffMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mSceneBooleanToolsToggleOnOffMenuItem;
        private CommandSystem.CommandMenuItem mSceneBooleanDisplayObjectsMenuItem;
        #endregion
    }
}
