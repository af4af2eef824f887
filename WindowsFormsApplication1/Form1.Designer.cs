namespace WindowsFormsApplication1
{
    partial class Form1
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
            this.consultarsat_cmd = new System.Windows.Forms.Button();
            this.consultar_statusop_cmd = new System.Windows.Forms.Button();
            this.extrairlogs_cmd = new System.Windows.Forms.Button();
            this.testefimafim_cmd = new System.Windows.Forms.Button();
            this.ativarsat_cmd = new System.Windows.Forms.Button();
            this.associarass_cmd = new System.Windows.Forms.Button();
            this.trocarcodativ_cmd = new System.Windows.Forms.Button();
            this.bloquearsat_cmd = new System.Windows.Forms.Button();
            this.desbloquearsat_cmd = new System.Windows.Forms.Button();
            this.retorno_sat_box = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.signac_box = new System.Windows.Forms.TextBox();
            this.cnpj_dev_box = new System.Windows.Forms.MaskedTextBox();
            this.cnpj_desenvolvedor_label = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ratissqn_box = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ie_box = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cnpj_contribuinte_box = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.novocodativ_box = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numsessao_box = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cod_ativacao_box = new System.Windows.Forms.TextBox();
            this.copiar_button = new System.Windows.Forms.Button();
            this.status_panel = new System.Windows.Forms.Panel();
            this.status_box = new System.Windows.Forms.TextBox();
            this.codemer_check = new System.Windows.Forms.CheckBox();
            this.vinculado_check = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // consultarsat_cmd
            // 
            this.consultarsat_cmd.Location = new System.Drawing.Point(12, 12);
            this.consultarsat_cmd.Name = "consultarsat_cmd";
            this.consultarsat_cmd.Size = new System.Drawing.Size(146, 31);
            this.consultarsat_cmd.TabIndex = 0;
            this.consultarsat_cmd.Text = "ConsultarSAT";
            this.consultarsat_cmd.UseVisualStyleBackColor = true;
            this.consultarsat_cmd.Click += new System.EventHandler(this.consultarsat_cmd_Click);
            // 
            // consultar_statusop_cmd
            // 
            this.consultar_statusop_cmd.Location = new System.Drawing.Point(12, 49);
            this.consultar_statusop_cmd.Name = "consultar_statusop_cmd";
            this.consultar_statusop_cmd.Size = new System.Drawing.Size(146, 31);
            this.consultar_statusop_cmd.TabIndex = 1;
            this.consultar_statusop_cmd.Text = "ConsultarStatusOperacional";
            this.consultar_statusop_cmd.UseVisualStyleBackColor = true;
            this.consultar_statusop_cmd.Click += new System.EventHandler(this.consultar_statusop_cmd_Click);
            // 
            // extrairlogs_cmd
            // 
            this.extrairlogs_cmd.Location = new System.Drawing.Point(12, 86);
            this.extrairlogs_cmd.Name = "extrairlogs_cmd";
            this.extrairlogs_cmd.Size = new System.Drawing.Size(146, 31);
            this.extrairlogs_cmd.TabIndex = 2;
            this.extrairlogs_cmd.Text = "ExtrairLogs";
            this.extrairlogs_cmd.UseVisualStyleBackColor = true;
            this.extrairlogs_cmd.Click += new System.EventHandler(this.extrairlogs_cmd_Click);
            // 
            // testefimafim_cmd
            // 
            this.testefimafim_cmd.Location = new System.Drawing.Point(12, 123);
            this.testefimafim_cmd.Name = "testefimafim_cmd";
            this.testefimafim_cmd.Size = new System.Drawing.Size(146, 31);
            this.testefimafim_cmd.TabIndex = 3;
            this.testefimafim_cmd.Text = "TesteFimaFim";
            this.testefimafim_cmd.UseVisualStyleBackColor = true;
            this.testefimafim_cmd.Click += new System.EventHandler(this.testefimafim_cmd_Click);
            // 
            // ativarsat_cmd
            // 
            this.ativarsat_cmd.Location = new System.Drawing.Point(12, 160);
            this.ativarsat_cmd.Name = "ativarsat_cmd";
            this.ativarsat_cmd.Size = new System.Drawing.Size(146, 31);
            this.ativarsat_cmd.TabIndex = 4;
            this.ativarsat_cmd.Text = "AtivarSAT";
            this.ativarsat_cmd.UseVisualStyleBackColor = true;
            this.ativarsat_cmd.Click += new System.EventHandler(this.ativarsat_cmd_Click);
            // 
            // associarass_cmd
            // 
            this.associarass_cmd.Location = new System.Drawing.Point(12, 197);
            this.associarass_cmd.Name = "associarass_cmd";
            this.associarass_cmd.Size = new System.Drawing.Size(146, 31);
            this.associarass_cmd.TabIndex = 5;
            this.associarass_cmd.Text = "AssociarAssinatura";
            this.associarass_cmd.UseVisualStyleBackColor = true;
            this.associarass_cmd.Click += new System.EventHandler(this.associarass_cmd_Click);
            // 
            // trocarcodativ_cmd
            // 
            this.trocarcodativ_cmd.Location = new System.Drawing.Point(12, 234);
            this.trocarcodativ_cmd.Name = "trocarcodativ_cmd";
            this.trocarcodativ_cmd.Size = new System.Drawing.Size(146, 31);
            this.trocarcodativ_cmd.TabIndex = 6;
            this.trocarcodativ_cmd.Text = "TrocarCodigodeAtivacao";
            this.trocarcodativ_cmd.UseVisualStyleBackColor = true;
            this.trocarcodativ_cmd.Click += new System.EventHandler(this.trocarcodativ_cmd_Click);
            // 
            // bloquearsat_cmd
            // 
            this.bloquearsat_cmd.Location = new System.Drawing.Point(12, 271);
            this.bloquearsat_cmd.Name = "bloquearsat_cmd";
            this.bloquearsat_cmd.Size = new System.Drawing.Size(146, 31);
            this.bloquearsat_cmd.TabIndex = 7;
            this.bloquearsat_cmd.Text = "BloquearSAT";
            this.bloquearsat_cmd.UseVisualStyleBackColor = true;
            this.bloquearsat_cmd.Click += new System.EventHandler(this.bloquearsat_cmd_Click);
            // 
            // desbloquearsat_cmd
            // 
            this.desbloquearsat_cmd.Location = new System.Drawing.Point(12, 308);
            this.desbloquearsat_cmd.Name = "desbloquearsat_cmd";
            this.desbloquearsat_cmd.Size = new System.Drawing.Size(146, 31);
            this.desbloquearsat_cmd.TabIndex = 8;
            this.desbloquearsat_cmd.Text = "DesbloquearSAT";
            this.desbloquearsat_cmd.UseVisualStyleBackColor = true;
            this.desbloquearsat_cmd.Click += new System.EventHandler(this.desbloquearsat_cmd_Click_1);
            // 
            // retorno_sat_box
            // 
            this.retorno_sat_box.Location = new System.Drawing.Point(12, 366);
            this.retorno_sat_box.Multiline = true;
            this.retorno_sat_box.Name = "retorno_sat_box";
            this.retorno_sat_box.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.retorno_sat_box.Size = new System.Drawing.Size(760, 186);
            this.retorno_sat_box.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 350);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Retorno SAT:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.codemer_check);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.novocodativ_box);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.numsessao_box);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cod_ativacao_box);
            this.groupBox1.Location = new System.Drawing.Point(188, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(583, 260);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Informações SAT";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.vinculado_check);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.signac_box);
            this.groupBox3.Controls.Add(this.cnpj_dev_box);
            this.groupBox3.Controls.Add(this.cnpj_desenvolvedor_label);
            this.groupBox3.Location = new System.Drawing.Point(16, 143);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(543, 111);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dados Desenvolvedor";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Assinatura AC:";
            // 
            // signac_box
            // 
            this.signac_box.Location = new System.Drawing.Point(9, 85);
            this.signac_box.Name = "signac_box";
            this.signac_box.Size = new System.Drawing.Size(505, 20);
            this.signac_box.TabIndex = 24;
            // 
            // cnpj_dev_box
            // 
            this.cnpj_dev_box.Location = new System.Drawing.Point(9, 35);
            this.cnpj_dev_box.Mask = "00\\.000\\.000/0000-00";
            this.cnpj_dev_box.Name = "cnpj_dev_box";
            this.cnpj_dev_box.Size = new System.Drawing.Size(137, 20);
            this.cnpj_dev_box.TabIndex = 22;
            // 
            // cnpj_desenvolvedor_label
            // 
            this.cnpj_desenvolvedor_label.AutoSize = true;
            this.cnpj_desenvolvedor_label.Location = new System.Drawing.Point(6, 19);
            this.cnpj_desenvolvedor_label.Name = "cnpj_desenvolvedor_label";
            this.cnpj_desenvolvedor_label.Size = new System.Drawing.Size(112, 13);
            this.cnpj_desenvolvedor_label.TabIndex = 21;
            this.cnpj_desenvolvedor_label.Text = "CNPJ Desenvolvedor:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ratissqn_box);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.ie_box);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cnpj_contribuinte_box);
            this.groupBox2.Location = new System.Drawing.Point(16, 69);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(407, 68);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dados Contribuinte";
            // 
            // ratissqn_box
            // 
            this.ratissqn_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ratissqn_box.FormattingEnabled = true;
            this.ratissqn_box.Items.AddRange(new object[] {
            "S",
            "N"});
            this.ratissqn_box.Location = new System.Drawing.Point(321, 32);
            this.ratissqn_box.Name = "ratissqn_box";
            this.ratissqn_box.Size = new System.Drawing.Size(71, 21);
            this.ratissqn_box.TabIndex = 27;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(318, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "indRatISSQN:";
            // 
            // ie_box
            // 
            this.ie_box.Location = new System.Drawing.Point(161, 34);
            this.ie_box.Mask = "000000000000";
            this.ie_box.Name = "ie_box";
            this.ie_box.Size = new System.Drawing.Size(137, 20);
            this.ie_box.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(158, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Inscrição Estadual:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "CNPJ Cotribuinte:";
            // 
            // cnpj_contribuinte_box
            // 
            this.cnpj_contribuinte_box.Location = new System.Drawing.Point(9, 34);
            this.cnpj_contribuinte_box.Mask = "00\\.000\\.000/0000-00";
            this.cnpj_contribuinte_box.Name = "cnpj_contribuinte_box";
            this.cnpj_contribuinte_box.Size = new System.Drawing.Size(137, 20);
            this.cnpj_contribuinte_box.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(174, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Novo Código de Ativação";
            // 
            // novocodativ_box
            // 
            this.novocodativ_box.Location = new System.Drawing.Point(177, 43);
            this.novocodativ_box.Name = "novocodativ_box";
            this.novocodativ_box.Size = new System.Drawing.Size(140, 20);
            this.novocodativ_box.TabIndex = 24;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(533, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Sessão:";
            // 
            // numsessao_box
            // 
            this.numsessao_box.Location = new System.Drawing.Point(499, 29);
            this.numsessao_box.Name = "numsessao_box";
            this.numsessao_box.ReadOnly = true;
            this.numsessao_box.Size = new System.Drawing.Size(79, 20);
            this.numsessao_box.TabIndex = 22;
            this.numsessao_box.Text = "00000000";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Código de Ativação";
            // 
            // cod_ativacao_box
            // 
            this.cod_ativacao_box.Location = new System.Drawing.Point(25, 43);
            this.cod_ativacao_box.Name = "cod_ativacao_box";
            this.cod_ativacao_box.Size = new System.Drawing.Size(140, 20);
            this.cod_ativacao_box.TabIndex = 12;
            this.cod_ativacao_box.Text = "00000000";
            // 
            // copiar_button
            // 
            this.copiar_button.Location = new System.Drawing.Point(675, 334);
            this.copiar_button.Name = "copiar_button";
            this.copiar_button.Size = new System.Drawing.Size(97, 29);
            this.copiar_button.TabIndex = 12;
            this.copiar_button.Text = "Copiar Resposta";
            this.copiar_button.UseVisualStyleBackColor = true;
            this.copiar_button.Click += new System.EventHandler(this.copiar_button_Click_1);
            // 
            // status_panel
            // 
            this.status_panel.Location = new System.Drawing.Point(188, 283);
            this.status_panel.Name = "status_panel";
            this.status_panel.Size = new System.Drawing.Size(78, 40);
            this.status_panel.TabIndex = 27;
            // 
            // status_box
            // 
            this.status_box.Enabled = false;
            this.status_box.Location = new System.Drawing.Point(187, 327);
            this.status_box.Name = "status_box";
            this.status_box.ReadOnly = true;
            this.status_box.Size = new System.Drawing.Size(79, 20);
            this.status_box.TabIndex = 28;
            this.status_box.Text = "00000000";
            this.status_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // codemer_check
            // 
            this.codemer_check.AutoSize = true;
            this.codemer_check.Location = new System.Drawing.Point(337, 46);
            this.codemer_check.Name = "codemer_check";
            this.codemer_check.Size = new System.Drawing.Size(133, 17);
            this.codemer_check.TabIndex = 27;
            this.codemer_check.Text = "Código de Emergência";
            this.codemer_check.UseVisualStyleBackColor = true;
            // 
            // vinculado_check
            // 
            this.vinculado_check.AutoSize = true;
            this.vinculado_check.Location = new System.Drawing.Point(168, 37);
            this.vinculado_check.Name = "vinculado_check";
            this.vinculado_check.Size = new System.Drawing.Size(123, 17);
            this.vinculado_check.TabIndex = 29;
            this.vinculado_check.Text = "SAT Vinculado a AC";
            this.vinculado_check.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(702, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 29;
            this.label8.Text = "Versão: 1.0.0";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.status_box);
            this.Controls.Add(this.copiar_button);
            this.Controls.Add(this.status_panel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.retorno_sat_box);
            this.Controls.Add(this.desbloquearsat_cmd);
            this.Controls.Add(this.bloquearsat_cmd);
            this.Controls.Add(this.trocarcodativ_cmd);
            this.Controls.Add(this.associarass_cmd);
            this.Controls.Add(this.ativarsat_cmd);
            this.Controls.Add(this.testefimafim_cmd);
            this.Controls.Add(this.extrairlogs_cmd);
            this.Controls.Add(this.consultar_statusop_cmd);
            this.Controls.Add(this.consultarsat_cmd);
            this.Name = "Form1";
            this.Text = "SAT Tools";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button consultarsat_cmd;
        private System.Windows.Forms.Button consultar_statusop_cmd;
        private System.Windows.Forms.Button extrairlogs_cmd;
        private System.Windows.Forms.Button testefimafim_cmd;
        private System.Windows.Forms.Button ativarsat_cmd;
        private System.Windows.Forms.Button associarass_cmd;
        private System.Windows.Forms.Button trocarcodativ_cmd;
        private System.Windows.Forms.Button bloquearsat_cmd;
        private System.Windows.Forms.Button desbloquearsat_cmd;
        private System.Windows.Forms.TextBox retorno_sat_box;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox cod_ativacao_box;
        private System.Windows.Forms.MaskedTextBox cnpj_contribuinte_box;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox numsessao_box;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox novocodativ_box;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.MaskedTextBox ie_box;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ratissqn_box;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox signac_box;
        private System.Windows.Forms.MaskedTextBox cnpj_dev_box;
        private System.Windows.Forms.Label cnpj_desenvolvedor_label;
        private System.Windows.Forms.Button copiar_button;
        private System.Windows.Forms.TextBox status_box;
        private System.Windows.Forms.Panel status_panel;
        private System.Windows.Forms.CheckBox codemer_check;
        private System.Windows.Forms.CheckBox vinculado_check;
        private System.Windows.Forms.Label label8;
    }
}
