namespace InquirerProgram
{
    partial class InquirerForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelQuestionNumber = new System.Windows.Forms.Label();
            this.rbVariant1 = new System.Windows.Forms.RadioButton();
            this.rbVariant2 = new System.Windows.Forms.RadioButton();
            this.rbVariant3 = new System.Windows.Forms.RadioButton();
            this.rbVariant4 = new System.Windows.Forms.RadioButton();
            this.rbVariant5 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelQuestionText = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.btnCheckStart = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chooseTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.briefToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTopic = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelQuestionNumber
            // 
            this.labelQuestionNumber.AutoSize = true;
            this.labelQuestionNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelQuestionNumber.Location = new System.Drawing.Point(12, 69);
            this.labelQuestionNumber.Name = "labelQuestionNumber";
            this.labelQuestionNumber.Size = new System.Drawing.Size(50, 13);
            this.labelQuestionNumber.TabIndex = 0;
            this.labelQuestionNumber.Text = "Вопрос";
            // 
            // rbVariant1
            // 
            this.rbVariant1.AutoSize = true;
            this.rbVariant1.Location = new System.Drawing.Point(8, 19);
            this.rbVariant1.Name = "rbVariant1";
            this.rbVariant1.Size = new System.Drawing.Size(85, 17);
            this.rbVariant1.TabIndex = 1;
            this.rbVariant1.TabStop = true;
            this.rbVariant1.Text = "radioButton1";
            this.rbVariant1.UseVisualStyleBackColor = true;
            this.rbVariant1.Visible = false;
            // 
            // rbVariant2
            // 
            this.rbVariant2.AutoSize = true;
            this.rbVariant2.Location = new System.Drawing.Point(8, 55);
            this.rbVariant2.Name = "rbVariant2";
            this.rbVariant2.Size = new System.Drawing.Size(85, 17);
            this.rbVariant2.TabIndex = 2;
            this.rbVariant2.TabStop = true;
            this.rbVariant2.Text = "radioButton2";
            this.rbVariant2.UseVisualStyleBackColor = true;
            this.rbVariant2.Visible = false;
            // 
            // rbVariant3
            // 
            this.rbVariant3.AutoSize = true;
            this.rbVariant3.Location = new System.Drawing.Point(8, 91);
            this.rbVariant3.Name = "rbVariant3";
            this.rbVariant3.Size = new System.Drawing.Size(85, 17);
            this.rbVariant3.TabIndex = 3;
            this.rbVariant3.TabStop = true;
            this.rbVariant3.Text = "radioButton3";
            this.rbVariant3.UseVisualStyleBackColor = true;
            this.rbVariant3.Visible = false;
            // 
            // rbVariant4
            // 
            this.rbVariant4.AutoSize = true;
            this.rbVariant4.Location = new System.Drawing.Point(8, 127);
            this.rbVariant4.Name = "rbVariant4";
            this.rbVariant4.Size = new System.Drawing.Size(85, 17);
            this.rbVariant4.TabIndex = 4;
            this.rbVariant4.TabStop = true;
            this.rbVariant4.Text = "radioButton4";
            this.rbVariant4.UseVisualStyleBackColor = true;
            this.rbVariant4.Visible = false;
            // 
            // rbVariant5
            // 
            this.rbVariant5.AutoSize = true;
            this.rbVariant5.Location = new System.Drawing.Point(8, 163);
            this.rbVariant5.Name = "rbVariant5";
            this.rbVariant5.Size = new System.Drawing.Size(85, 17);
            this.rbVariant5.TabIndex = 5;
            this.rbVariant5.TabStop = true;
            this.rbVariant5.Text = "radioButton5";
            this.rbVariant5.UseVisualStyleBackColor = true;
            this.rbVariant5.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.panel2.Location = new System.Drawing.Point(410, 265);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(350, 190);
            this.panel2.TabIndex = 6;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbVariant2);
            this.groupBox1.Controls.Add(this.rbVariant1);
            this.groupBox1.Controls.Add(this.rbVariant5);
            this.groupBox1.Controls.Add(this.rbVariant3);
            this.groupBox1.Controls.Add(this.rbVariant4);
            this.groupBox1.Location = new System.Drawing.Point(12, 265);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(375, 190);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Варианты ответов";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel1.Location = new System.Drawing.Point(410, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 190);
            this.panel1.TabIndex = 8;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // labelQuestionText
            // 
            this.labelQuestionText.AutoSize = true;
            this.labelQuestionText.Location = new System.Drawing.Point(12, 98);
            this.labelQuestionText.Name = "labelQuestionText";
            this.labelQuestionText.Size = new System.Drawing.Size(44, 13);
            this.labelQuestionText.TabIndex = 9;
            this.labelQuestionText.Text = "Вопрос";
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStatus.Location = new System.Drawing.Point(12, 465);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(95, 13);
            this.labelStatus.TabIndex = 10;
            this.labelStatus.Text = "Статус ответа:";
            // 
            // btnCheckStart
            // 
            this.btnCheckStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCheckStart.Location = new System.Drawing.Point(12, 481);
            this.btnCheckStart.Name = "btnCheckStart";
            this.btnCheckStart.Size = new System.Drawing.Size(75, 23);
            this.btnCheckStart.TabIndex = 11;
            this.btnCheckStart.Text = "Начать";
            this.btnCheckStart.UseVisualStyleBackColor = true;
            this.btnCheckStart.Click += new System.EventHandler(this.btnCheckStart_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(93, 481);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 12;
            this.btnNext.Text = "Далее";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem,
            this.statisticsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(772, 24);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.chooseTopicsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.menuToolStripMenuItem.Text = "Файл";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.loadToolStripMenuItem.Text = "Загрузить";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // chooseTopicsToolStripMenuItem
            // 
            this.chooseTopicsToolStripMenuItem.Enabled = false;
            this.chooseTopicsToolStripMenuItem.Name = "chooseTopicsToolStripMenuItem";
            this.chooseTopicsToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.chooseTopicsToolStripMenuItem.Text = "Выбрать темы";
            this.chooseTopicsToolStripMenuItem.Click += new System.EventHandler(this.chooseTopicsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exitToolStripMenuItem.Text = "Выход";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // statisticsToolStripMenuItem
            // 
            this.statisticsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.briefToolStripMenuItem,
            this.detailedToolStripMenuItem});
            this.statisticsToolStripMenuItem.Enabled = false;
            this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
            this.statisticsToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.statisticsToolStripMenuItem.Text = "Статистика";
            // 
            // briefToolStripMenuItem
            // 
            this.briefToolStripMenuItem.Name = "briefToolStripMenuItem";
            this.briefToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.briefToolStripMenuItem.Text = "Коротко";
            this.briefToolStripMenuItem.Click += new System.EventHandler(this.briefToolStripMenuItem_Click);
            // 
            // detailedToolStripMenuItem
            // 
            this.detailedToolStripMenuItem.Name = "detailedToolStripMenuItem";
            this.detailedToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.detailedToolStripMenuItem.Text = "Подробно";
            this.detailedToolStripMenuItem.Click += new System.EventHandler(this.detailedToolStripMenuItem_Click);
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTopic.Location = new System.Drawing.Point(12, 42);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.Size = new System.Drawing.Size(42, 13);
            this.labelTopic.TabIndex = 24;
            this.labelTopic.Text = "Тема:";
            // 
            // InquirerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 516);
            this.Controls.Add(this.labelTopic);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCheckStart);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelQuestionText);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.labelQuestionNumber);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "InquirerForm";
            this.Text = "Опросник";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InquirerForm_FormClosing);
            this.Load += new System.EventHandler(this.InquirerForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelQuestionNumber;
        private System.Windows.Forms.RadioButton rbVariant1;
        private System.Windows.Forms.RadioButton rbVariant2;
        private System.Windows.Forms.RadioButton rbVariant3;
        private System.Windows.Forms.RadioButton rbVariant4;
        private System.Windows.Forms.RadioButton rbVariant5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelQuestionText;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button btnCheckStart;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.Label labelTopic;
        private System.Windows.Forms.ToolStripMenuItem statisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem briefToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chooseTopicsToolStripMenuItem;
    }
}
