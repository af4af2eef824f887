/*
 * Runs the commands exported by SAT.dll from a Windows Forms window. Each button's click handler
 * first disables every command button, then takes the next session number from the read-only
 * session box and packs the form's inputs into a string array. It then starts the BackgroundWorker
 * for that command. The worker parses the numeric entries, calls the native export off the UI
 * thread, and turns the returned pointer into text, or into a fixed error string. Its completion
 * handler runs back on the UI thread, writes that text into the answer box and re-enables the
 * buttons, so only one command runs at a time. Form1_Load must wire the workers before any command
 * is used.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The library path is relative, so it resolves against the process's working directory. If
        /// the library cannot be loaded, the exception surfaces inside the worker's try block and
        /// is shown as the generic USB/DLL message. Each command returns a pointer to the library's
        /// own answer buffer, which the worker copies with Marshal.PtrToStringAnsi and never frees.
        /// </summary>
        [DllImportAttribute(".//SAT.dll", EntryPoint = "ConsultarSAT", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ConsultarSAT(uint numeroSessao);
        /// <summary>
        /// Like every import here, string parameters use default DllImport marshaling, which passes
        /// them as null-terminated ANSI strings. The uint session number comes from UInt32.Parse in
        /// the matching worker.
        /// </summary>
        [DllImportAttribute(".//SAT.dll", EntryPoint = "ConsultarStatusOperacional", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ConsultarStatusOperacional(uint numeroSessao, string codigoDeAtivacao);
        [DllImportAttribute(".//SAT.dll", EntryPoint = "BloquearSAT", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr BloquearSAT(uint numeroSessao, string codigoDeAtivacao);
        [DllImportAttribute(".//SAT.dll", EntryPoint = "DesbloquearSAT", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DesbloquearSAT(uint numeroSessao, string codigoDeAtivacao);
        [DllImportAttribute(".//SAT.dll", EntryPoint = "ConfigurarInterfaceDeRede", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ConfigurarInterfaceDeRede(uint numeroSessao, string codigoDeAtivacao, string dadosConfiguracao);
        /// <summary>
        /// subComando is not taken from the form: the worker always passes 1. cUF arrives as the
        /// string "35" built by the click handler and parsed in the worker.
        /// </summary>
        [DllImportAttribute(".//SAT.dll", EntryPoint = "AtivarSAT", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr AtivarSAT(uint numeroSessao, uint subComando, string codigoDeAtivacao, string CNPJ, uint cUF);
        [DllImportAttribute(".//SAT.dll", EntryPoint = "TesteFimAFim", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr TesteFimAFim(uint numeroSessao, string codigoDeAtivacao, string dadosVenda);
        [DllImportAttribute(".//SAT.dll", EntryPoint = "AssociarAssinatura", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr AssociarAssinatura(uint numeroSessao, string codigoDeAtivacao, string CNPJvalue, string assinaturaCNPJs);        
        [DllImportAttribute(".//SAT.dll", EntryPoint = "ExtrairLogs", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ExtrairLogs(uint numeroSessao, string codigoDeAtivacao);  
        /// <summary>
        /// The click handler fills novoCodigo and confNovoCodigo from the same text box, so the two
        /// arguments always match.
        /// </summary>
        [DllImportAttribute(".//SAT.dll", EntryPoint = "TrocarCodigoDeAtivacao", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr TrocarCodigoDeAtivacao(uint numeroSessao, string codigoDeAtivacao, uint opcao, string novoCodigo, string confNovoCodigo);
        /// <summary>
        /// There is one worker per command, each with its own DoWork and RunWorkerCompleted pair.
        /// The pairs are attached in Form1_Load rather than the constructor, so the workers are
        /// usable only once the form has loaded.
        /// </summary>
        BackgroundWorker consultarsat_worker = new BackgroundWorker();
        BackgroundWorker consultarstatusop_worker = new BackgroundWorker();
        BackgroundWorker extrairlogs_worker = new BackgroundWorker();
        BackgroundWorker ativar_worker = new BackgroundWorker();
        BackgroundWorker testefimafim_worker = new BackgroundWorker();
        BackgroundWorker associar_worker = new BackgroundWorker();
        BackgroundWorker bloquear_worker = new BackgroundWorker();
        BackgroundWorker desbloquear_worker = new BackgroundWorker();
        BackgroundWorker trocarcodigo_worker = new BackgroundWorker();
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Puts the window in its idle state: all command buttons enabled, status text "Pronto"
            // and a green status panel.
            this.enable_buttons();
            ativar_worker.WorkerReportsProgress = true;
            ativar_worker.WorkerSupportsCancellation = true;                        
            // DoWork runs on a thread-pool thread and must not touch controls. RunWorkerCompleted
            // is raised back on the UI thread because RunWorkerAsync is called from a click
            // handler, which is why only the completion handlers write to the form.
            ativar_worker.DoWork += ativar_worker_DoWork;
            ativar_worker.RunWorkerCompleted += ativar_worker_RunWorkerCompleted;
            
            //Consulta SAT
            consultarsat_worker.WorkerReportsProgress = true;
            consultarsat_worker.WorkerSupportsCancellation = true;            
            consultarsat_worker.DoWork += consultarsat_worker_DoWork;
            consultarsat_worker.RunWorkerCompleted += consultarsat_worker_RunWorkerCompleted;

            //Consultar Status              
            consultarstatusop_worker.WorkerReportsProgress = true;
            consultarstatusop_worker.WorkerSupportsCancellation = true;             
            consultarstatusop_worker.DoWork += consultarstatusop_worker_DoWork;
            consultarstatusop_worker.RunWorkerCompleted += consultarstatusop_worker_RunWorkerCompleted;

            //Extrair Logs              
            extrairlogs_worker.WorkerReportsProgress = true;
            extrairlogs_worker.WorkerSupportsCancellation = true;             
            extrairlogs_worker.DoWork += extrairlogs_worker_DoWork;
            extrairlogs_worker.RunWorkerCompleted += extrairlogs_worker_RunWorkerCompleted;

            //Bloquear              
            bloquear_worker.WorkerReportsProgress = true;
            bloquear_worker.WorkerSupportsCancellation = true;               
            bloquear_worker.DoWork += bloquear_worker_DoWork;
            bloquear_worker.RunWorkerCompleted += bloquear_worker_RunWorkerCompleted;

            //Desbloquear              
            desbloquear_worker.WorkerReportsProgress = true;
            desbloquear_worker.WorkerSupportsCancellation = true;                 
            desbloquear_worker.DoWork += desbloquear_worker_DoWork;
            desbloquear_worker.RunWorkerCompleted += desbloquear_worker_RunWorkerCompleted;

            //Associar              
            associar_worker.WorkerReportsProgress = true;
            associar_worker.WorkerSupportsCancellation = true;             
            associar_worker.DoWork += associar_worker_DoWork;
            associar_worker.RunWorkerCompleted += associar_worker_RunWorkerCompleted;
            
            //Trocar Codigo              
            trocarcodigo_worker.WorkerReportsProgress = true;
            trocarcodigo_worker.WorkerSupportsCancellation = true;            
            trocarcodigo_worker.DoWork += trocarcodigo_worker_DoWork;
            trocarcodigo_worker.RunWorkerCompleted += trocarcodigo_worker_RunWorkerCompleted;

            //TesteFimAFim             
            testefimafim_worker.WorkerReportsProgress = true;
            testefimafim_worker.WorkerSupportsCancellation = true;                        
            testefimafim_worker.DoWork += testefimafim_worker_DoWork;
            testefimafim_worker.RunWorkerCompleted += testefimafim_worker_RunWorkerCompleted;
        }


        /// <summary>
        /// Strips every non-digit character so masked entries reach the library as bare digits:
        /// "12.345.678/0001-90" becomes "12345678000190". A partly filled mask simply yields fewer
        /// digits, since nothing checks the length.
        /// </summary>
        private string get_numbers(string dirty)
        {
            string clean;

            clean = Regex.Replace(dirty, "[^0-9]", "");

            return clean;
        }

        /// <summary>
        /// Returns the current session number and advances the box by one. Every command therefore
        /// uses a new number, and the number is consumed even when the call then fails.
        /// </summary>
        private string get_sessao()
        {

            string sessao;
            sessao = numsessao_box.Text;
            // int.Parse drops leading zeros. The initial "00000000" is returned unchanged, then
            // the box shows "1", then "2", and so on. The worker reads "00000000" as 0. The box is
            // read-only, so this line is the only thing that changes it.
            numsessao_box.Text = (int.Parse(numsessao_box.Text) + 1).ToString();

            return sessao;
        }


        /// <summary>
        /// Called before every RunWorkerAsync. With all command buttons off, no second click can
        /// start another native call while one is running, or call RunWorkerAsync on a busy worker,
        /// which throws InvalidOperationException.
        /// </summary>
        private void disable_buttons()
        {
            this.consultarsat_cmd.Enabled = false;
            this.ativarsat_cmd.Enabled = false;
            this.associarass_cmd.Enabled = false;
            this.bloquearsat_cmd.Enabled = false;
            this.consultar_statusop_cmd.Enabled = false;
            this.desbloquearsat_cmd.Enabled = false;
            this.extrairlogs_cmd.Enabled = false;
            this.testefimafim_cmd.Enabled = false;
            this.trocarcodativ_cmd.Enabled = false;
            this.copiar_button.Enabled = false;
            this.status_box.Text = "Executando";
            this.status_panel.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Undoes disable_buttons. Each completion handler calls it after writing the answer, so
        /// the form returns to "Pronto" only once the answer is on screen.
        /// </summary>
        private void enable_buttons()
        {
            this.consultarsat_cmd.Enabled = true;
            this.ativarsat_cmd.Enabled = true;
            this.associarass_cmd.Enabled = true;
            this.bloquearsat_cmd.Enabled = true;
            this.consultar_statusop_cmd.Enabled = true;
            this.desbloquearsat_cmd.Enabled = true;
            this.extrairlogs_cmd.Enabled = true;
            this.testefimafim_cmd.Enabled = true;
            this.trocarcodativ_cmd.Enabled = true;
            this.copiar_button.Enabled = true;
            this.status_box.Text = "Pronto";
            this.status_panel.BackColor = Color.Green;
        }


        //AtivarSAT() Workers
        private void ativar_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string retorno = "";
            // args holds the session, activation code, digits-only contributor CNPJ and "35", in
            // the order built by ativarsat_cmd_Click. Both numeric entries are parsed here, inside
            // the try.
            string[] args = (string[])e.Argument;
            try
            {
                // Any exception in this block ends up as the same fixed message. That includes a
                // session that will not parse, a missing SAT.dll or entry point, or a managed
                // exception from the call. Because the exception is caught, e.Error stays null and
                // the completion handler can read e.Result.
                retorno = Marshal.PtrToStringAnsi(AtivarSAT(UInt32.Parse(args[0]), 1, args[1], args[2], UInt32.Parse(args[3])));
                e.Result = retorno;
            }
            catch (Exception ex)
            {
                e.Result = "Erro - Problema na Conexão USB | Verificar DLL e conexão USB do SAT";
            }
        }

        private void ativar_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork sets e.Result to a string on both of its paths, so this cast always succeeds.
            this.retorno_sat_box.Text = (String)e.Result;
            this.enable_buttons();
        }

        //ConsultarSAT() Workers
        private void consultarsat_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string retorno = "";
            string[] args = (string[])e.Argument;
            try
            {
                // ConsultarSAT is the only command sent without an activation code; this worker
                // reads args[0] alone.
                retorno = Marshal.PtrToStringAnsi(ConsultarSAT(UInt32.Parse(args[0])));
                e.Result = retorno;
            }
            catch (Exception ex)
            {
                e.Result = "Erro - Problema na Conexão USB | Verificar DLL e conexão USB do SAT";
            }
        }

        private void consultarsat_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.retorno_sat_box.Text = (String)e.Result;
            this.enable_buttons();
        }

        //ConsultarStatusOperacional() Workers
        private void consultarstatusop_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string retorno = "";
            string[] args = (string[])e.Argument;
            try
            {
                // args[0] is the session and args[1] the activation code exactly as typed in the
                // form, with no format check before the call.
                retorno = Marshal.PtrToStringAnsi(ConsultarStatusOperacional(UInt32.Parse(args[0]), args[1]));
                e.Result = retorno;
            }
            catch (Exception ex)
            {
                e.Result = "Erro - Problema na Conexão USB | Verificar DLL e conexão USB do SAT";
            }
        }

        private void consultarstatusop_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.retorno_sat_box.Text = (String)e.Result;
            this.enable_buttons();
        }

        //ExtrairLogs() Workers
        private void extrairlogs_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string retorno = "";
            string[] args = (string[])e.Argument;
            try
            {
                // The whole returned string goes into the multiline answer box, which scrolls
                // vertically for long answers.
                retorno = Marshal.PtrToStringAnsi(ExtrairLogs(UInt32.Parse(args[0]), args[1]));
                e.Result = retorno;
            }
            catch (Exception ex)
            {
                e.Result = "Erro - Problema na Conexão USB | Verificar DLL e conexão USB do SAT";
            }
        }

        private void extrairlogs_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.retorno_sat_box.Text = (String)e.Result;
            this.enable_buttons();
        }
        //BloquearSAT Workers
        private void bloquear_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string retorno = "";
            string[] args = (string[])e.Argument;
            try
            {
                // Same shape as the other workers: the session is parsed inside the try, so a
                // parse failure also shows the USB/DLL message.
                retorno = Marshal.PtrToStringAnsi(BloquearSAT(UInt32.Parse(args[0]), args[1]));
                e.Result = retorno;
            }
            catch (Exception ex)
            {
                e.Result = "Erro - Problema na Conexão USB | Verificar DLL e conexão USB do SAT";
            }
        }

        private void bloquear_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.retorno_sat_box.Text = (String)e.Result;
            this.enable_buttons();
        }

        //DesbloquearSAT Workers
        private void desbloquear_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string retorno = "";
            string[] args = (string[])e.Argument;
            try
            {
                // The designer wires the unblock button's Click event to
                // desbloquearsat_cmd_Click_1, which builds these two arguments.
                retorno = Marshal.PtrToStringAnsi(DesbloquearSAT(UInt32.Parse(args[0]), args[1]));
                e.Result = retorno;
            }
            catch (Exception ex)
            {
                e.Result = "Erro - Problema na Conexão USB | Verificar DLL e conexão USB do SAT";
            }
        }

        private void desbloquear_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.retorno_sat_box.Text = (String)e.Result;
            this.enable_buttons();
        }

        //AssociarAssinatura Workers
        private void associar_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string retorno = "";
            string[] args = (string[])e.Argument;
            try
            {
                // args[2] is the developer CNPJ digits followed by the contributor CNPJ digits,
                // and args[3] is the signature text as typed.
                retorno = Marshal.PtrToStringAnsi(AssociarAssinatura(UInt32.Parse(args[0]), args[1], args[2], args[3]));
                e.Result = retorno;
            }
            catch (Exception ex)
            {
                e.Result = "Erro - Problema na Conexão USB | Verificar DLL e conexão USB do SAT";
            }
        }

        private void associar_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.retorno_sat_box.Text = (String)e.Result;
            this.enable_buttons();
        }

        //TrocarCodigoDeAtivacao Workers
        private void trocarcodigo_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string retorno = "";
            string[] args = (string[])e.Argument;
            try
            {
                // args[2] is "1" or "2", set by the emergency-code check box and parsed here into
                // opcao. args[3] and args[4] hold the same new code.
                retorno = Marshal.PtrToStringAnsi(TrocarCodigoDeAtivacao(UInt32.Parse(args[0]), args[1], UInt32.Parse(args[2]), args[3], args[4]));
                e.Result = retorno;
            }
            catch (Exception ex)
            {
                e.Result = "Erro - Problema na Conexão USB | Verificar DLL e conexão USB do SAT";
            }
        }

        private void trocarcodigo_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.retorno_sat_box.Text = (String)e.Result;
            this.enable_buttons();
        }

        //TesteFimAFim Workers
        private void testefimafim_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string retorno = "";
            string[] args = (string[])e.Argument;
            try
            {
                // args[2] is the entire edited XML document as one string, passed as dadosVenda.
                retorno = Marshal.PtrToStringAnsi(TesteFimAFim(UInt32.Parse(args[0]), args[1], args[2]));
                e.Result = retorno;
            }
            catch (Exception ex)
            {
                e.Result = "Erro - Problema na Conexão USB | Verificar DLL e conexão USB do SAT";
            }
        }

        private void testefimafim_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.retorno_sat_box.Text = (String)e.Result;
            this.enable_buttons();
        }

        //Outras Coisas
        
        private void copiar_button_Click_1(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so an empty answer box copies nothing.
            if (this.retorno_sat_box.Text != "")
            {
                Clipboard.SetText(this.retorno_sat_box.Text);
            }
        }
        

        private void ativarsat_cmd_Click(object sender, EventArgs e)
        {
            disable_buttons();
            // The initializer runs after disable_buttons, so get_sessao advances the session
            // before the worker starts. The fourth entry becomes cUF in the worker.
            string[] ativarsat_p = {
                get_sessao(),
                cod_ativacao_box.Text,
                get_numbers(cnpj_contribuinte_box.Text),
                "35"
            };

            ativar_worker.RunWorkerAsync(ativarsat_p);
        }

        private void consultarsat_cmd_Click(object sender, EventArgs e)
        {
            disable_buttons();
            string[] consultarsat = {
                get_sessao(),
                "1"
            };

            consultarsat_worker.RunWorkerAsync(consultarsat);
        }

        private void consultar_statusop_cmd_Click(object sender, EventArgs e)
        {
            disable_buttons();
            string[] consultarstatus_arg = {
                get_sessao(),
                cod_ativacao_box.Text
            };

            consultarstatusop_worker.RunWorkerAsync(consultarstatus_arg);
        }

        private void extrairlogs_cmd_Click(object sender, EventArgs e)
        {
            disable_buttons();
            string[] extrairlogs = {
                get_sessao(),
                cod_ativacao_box.Text
            };

            extrairlogs_worker.RunWorkerAsync(extrairlogs);
        }
        
        private void testefimafim_cmd_Click(object sender, EventArgs e)
        {

            // The template is read from the working directory before the buttons are disabled. A
            // missing file or malformed XML therefore throws out of this handler while the form
            // stays idle, and no session number is consumed.
            String TextofimAfim = File.ReadAllText(".//FimAFim.xml");

            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(TextofimAfim);

            //Substituir tag emit
            XmlNode emit = doc.SelectSingleNode("CFe/infCFe/emit");
            // The paths are relative to the document node, so the template's root element must be
            // CFe. If any named node is missing, SelectSingleNode returns null and the assignment
            // throws a NullReferenceException.
            emit.SelectSingleNode("CNPJ").InnerText = get_numbers(cnpj_contribuinte_box.Text);
            // The drop-down list offers only "S" and "N". With no item selected, Text is empty and
            // an empty indRatISSQN element is written.
            emit.SelectSingleNode("indRatISSQN").InnerText = ratissqn_box.Text;
            // The IE mask has twelve digit positions; get_numbers keeps only the digits actually
            // entered.
            emit.SelectSingleNode("IE").InnerText = get_numbers(ie_box.Text);

            //Substituir tag ide
            XmlNode ide = doc.SelectSingleNode("CFe/infCFe/ide");
            // When the box is unchecked, ide keeps whatever CNPJ and signAC values the template
            // already holds.
            if (this.vinculado_check.Checked)
            {
                ide.SelectSingleNode("CNPJ").InnerText = get_numbers(this.cnpj_dev_box.Text);
                ide.SelectSingleNode("signAC").InnerText = signac_box.Text;
                // Each run overwrites the file in the working directory for its case, linked or
                // unlinked. The request below is built from the same in-memory document, so the
                // saved file and the sent XML carry the same edits.
                doc.Save("fimfim_vinculado.xml");
            }
            else
            {
                doc.Save("fimfim_nao_vinculado.xml");
            }

            

            // Buttons are disabled only after the template has been loaded, edited and saved.
            disable_buttons();
            // OuterXml serializes the edited document as a single string for the worker.
            string[] testefimafim = {
                get_sessao(),
                cod_ativacao_box.Text,
                doc.OuterXml
            };

            testefimafim_worker.RunWorkerAsync(testefimafim);
        }

        private void bloquearsat_cmd_Click(object sender, EventArgs e)
        {
            disable_buttons();
            string[] bloquear = {
                get_sessao(),
                cod_ativacao_box.Text
            };

            bloquear_worker.RunWorkerAsync(bloquear);
        }

        private void desbloquearsat_cmd_Click_1(object sender, EventArgs e)
        {
            disable_buttons();
            string[] desbloquear = {
                get_sessao(),
                cod_ativacao_box.Text
            };

            desbloquear_worker.RunWorkerAsync(desbloquear);
        }
        
        private void associarass_cmd_Click(object sender, EventArgs e)
        {
            disable_buttons();
            // The CNPJ value joins the two digit strings, developer first. Two full CNPJs such as
            // "12345678000190" and "98765432000110" give one 28-digit string.
            string[] associar = {
                get_sessao(),
                cod_ativacao_box.Text,
                get_numbers(cnpj_dev_box.Text) + get_numbers(cnpj_contribuinte_box.Text),
                signac_box.Text
            };

            associar_worker.RunWorkerAsync(associar);
        }
        

        private void trocarcodativ_cmd_Click(object sender, EventArgs e)
        {
            disable_buttons();
            // opcao starts as "1" and becomes "2" when the emergency-code box is checked; the
            // worker parses it to uint.
            String opcao = "1";
            if(codemer_check.Checked)
            {
                opcao = "2";
            }

            // The new code is used for both the code and its confirmation, so this form can never
            // send a mismatching confirmation.
            string[] trocarcodigo = {
                get_sessao(),
                cod_ativacao_box.Text,
                opcao,
                novocodativ_box.Text,
                novocodativ_box.Text
            };

            trocarcodigo_worker.RunWorkerAsync(trocarcodigo);
        }


    }
}
