/*
 * Runs each test against a live Form1 window and reads the form's private control fields by
 * reflection. The constructor deletes the device state file and shows the form. Clicar presses a
 * button, waits until the status box reads "Pronto", then returns the answer box text:
 * pipe-separated fields with the session number first. Some answers carry Base64 in their last
 * field, which is compared with an XML file the form saved or with a call log. The last test loads
 * a separate WPF exe and checks that its resources hold the page named in its App.xaml.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SatTools.Tests
{
    /// <summary>
    /// Drives the "SAT Tools" window as a user would: types into its boxes, clicks its buttons and
    /// reads the answer it shows. The device is the stand-in SAT.dll built beside the tests; its
    /// state file is removed first, so each test begins with a new, unactivated device.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// A new form per test, since xUnit builds a new class instance for each Fact and disposes
        /// it afterwards.
        /// </summary>
        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // Deleting before Show lets an activation or code change from an earlier test not
            // carry over; File.Delete does not throw when the file is absent.
            File.Delete("SAT_estado.txt");
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Fetches a private instance field of Form1 by name. A wrong name makes GetField return
        /// null and GetValue throw, and a wrong T makes the cast throw.
        /// </summary>
        T Controle<T>(string nome)
        {
            return (T)typeof(Form1).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Sets Text directly rather than sending keystrokes; a MaskedTextBox still applies its
        /// mask, so "12345678000190" shows as "12.345.678/0001-90".
        /// </summary>
        void Digitar(string caixa, string texto)
        {
            Controle<Control>(caixa).Text = texto;
        }

        /// <summary>
        /// Gives up after 20 seconds and returns whatever the answer box holds then.
        /// </summary>
        string Clicar(string botao)
        {
            Controle<Button>(botao).PerformClick();
            DateTime limite = DateTime.Now.AddSeconds(20);
            // DoEvents pumps the message queue so that work the click hands back to the UI thread
            // can update the status and answer boxes.
            while (Controle<TextBox>("status_box").Text != "Pronto" && DateTime.Now < limite)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return Controle<TextBox>("retorno_sat_box").Text;
        }

        string Ativar()
        {
            Digitar("cnpj_contribuinte_box", "12345678000190");
            return Clicar("ativarsat_cmd");
        }

        static string Base64Final(string resposta)
        {
            // Decodes only the text after the last '|': for "2|15000|Transferência completa|||X"
            // it decodes X as UTF-8.
            return Encoding.UTF8.GetString(Convert.FromBase64String(resposta.Split('|').Last()));
        }

        /// <summary>The sale saved in the file, which must be the one the answer carries in Base64.</summary>
        static XmlDocument VendaEnviada(string arquivo, string resposta)
        {
            XmlDocument venda = new XmlDocument();
            venda.Load(arquivo);
            // Compares OuterXml strings, so the sent sale must match the saved file exactly, not
            // merely be equivalent XML.
            Assert.Equal(venda.OuterXml, Base64Final(resposta));
            return venda;
        }

        static string No(XmlDocument venda, string caminho)
        {
            // Paths are relative to CFe/infCFe; a missing node makes SelectSingleNode return null
            // and InnerText throw.
            return venda.SelectSingleNode("CFe/infCFe/" + caminho).InnerText;
        }

        [Fact]
        public void Inicio_fica_pronto_e_ConsultarSAT_usa_a_sessao_0()
        {
            string[] botoes = { "consultarsat_cmd", "consultar_statusop_cmd", "extrairlogs_cmd", "testefimafim_cmd", "ativarsat_cmd",
                "associarass_cmd", "trocarcodativ_cmd", "bloquearsat_cmd", "desbloquearsat_cmd", "copiar_button" };
            Assert.Equal("Pronto", Controle<TextBox>("status_box").Text);
            Assert.Equal(Color.Green, Controle<Panel>("status_panel").BackColor);
            Assert.All(botoes, b => Assert.True(Controle<Button>(b).Enabled, b));

            Assert.Equal("0|08000|SAT em operação||", Clicar("consultarsat_cmd"));
            // The answer's session is 0 while the box now shows 1, so the form moves the session
            // number on after each call.
            Assert.Equal("1", Controle<TextBox>("numsessao_box").Text);
        }

        [Fact]
        public void AtivarSAT_envia_os_digitos_do_CNPJ()
        {
            Assert.Equal("0|04000|Ativado corretamente||", Ativar());
            Assert.Equal("12.345.678/0001-90", Controle<MaskedTextBox>("cnpj_contribuinte_box").Text);
            // The answer shows the bare digits, not the masked text. This call gets session 1
            // because Ativar took 0.
            Assert.Equal("1|10000|Resposta com Sucesso.|||12345678000190|0", Clicar("consultar_statusop_cmd"));
        }

        [Fact]
        public void TesteFimAFim_preenche_e_envia_a_venda_vinculada_ou_nao()
        {
            Ativar();
            Digitar("ie_box", "111222333444");
            Controle<ComboBox>("ratissqn_box").SelectedItem = "N";

            string resposta = Clicar("testefimafim_cmd");
            Assert.StartsWith("1|09000|Emitido com sucesso + conteúdo notas.|||", resposta);
            XmlDocument venda = VendaEnviada("fimfim_nao_vinculado.xml", resposta);
            Assert.Equal("12345678000190", No(venda, "emit/CNPJ"));
            Assert.Equal("111222333444", No(venda, "emit/IE"));
            Assert.Equal("N", No(venda, "emit/indRatISSQN"));
            Assert.Equal("16716114000172", No(venda, "ide/CNPJ"));

            // With the box checked, the sale goes to a different file and ide/CNPJ and ide/signAC
            // come from the boxes instead of the fixed value above.
            Controle<CheckBox>("vinculado_check").Checked = true;
            Digitar("cnpj_dev_box", "98765432000111");
            Digitar("signac_box", "assinatura do AC");
            resposta = Clicar("testefimafim_cmd");
            Assert.StartsWith("2|09000|", resposta);
            venda = VendaEnviada("fimfim_vinculado.xml", resposta);
            Assert.Equal("12345678000190", No(venda, "emit/CNPJ"));
            Assert.Equal("98765432000111", No(venda, "ide/CNPJ"));
            Assert.Equal("assinatura do AC", No(venda, "ide/signAC"));
        }

        [Fact]
        public void AssociarAssinatura_envia_os_dois_CNPJs_juntos()
        {
            Ativar();
            Digitar("cnpj_dev_box", "98765432000111");
            Digitar("signac_box", "assinatura do AC");
            Assert.Equal("1|13000|Assinatura do AC Registrada||", Clicar("associarass_cmd"));
        }

        [Fact]
        public void TrocarCodigoDeAtivacao_pelo_codigo_atual_ou_pelo_de_emergencia()
        {
            Ativar();
            Digitar("novocodativ_box", "11111111");
            Assert.Equal("1|18000|Código de ativação alterado com sucesso.||", Clicar("trocarcodativ_cmd"));
            // Later calls authenticate with the code box, so it must be set to the new code before
            // querying again.
            Digitar("cod_ativacao_box", "11111111");
            Assert.StartsWith("2|10000|", Clicar("consultar_statusop_cmd"));

            // In emergency mode the code box holds "12345678" instead of the current code.
            // Sessions run 1 to 4 because Ativar took 0.
            Controle<CheckBox>("codemer_check").Checked = true;
            Digitar("cod_ativacao_box", "12345678");
            Digitar("novocodativ_box", "22222222");
            Assert.Equal("3|18000|Código de ativação alterado com sucesso.||", Clicar("trocarcodativ_cmd"));
            Digitar("cod_ativacao_box", "22222222");
            Assert.StartsWith("4|10000|", Clicar("consultar_statusop_cmd"));
        }

        [Fact]
        public void BloquearSAT_e_DesbloquearSAT()
        {
            Ativar();
            Assert.Equal("1|16000|Equipamento SAT bloqueado com sucesso.||", Clicar("bloquearsat_cmd"));
            // The status field's last value reads 2 here, against 0 after plain activation.
            Assert.EndsWith("|12345678000190|2", Clicar("consultar_statusop_cmd"));
            Assert.Equal("3|17000|Equipamento SAT desbloqueado com sucesso.||", Clicar("desbloquearsat_cmd"));
        }

        [Fact]
        public void ExtrairLogs_traz_as_chamadas_anteriores()
        {
            Ativar();
            Clicar("consultarsat_cmd");
            string resposta = Clicar("extrairlogs_cmd");
            Assert.StartsWith("2|15000|Transferência completa|||", resposta);
            // The log lists each earlier call as "session|function|code" on its own line; the
            // extraction call itself, session 2, is not in it.
            Assert.Equal("0|AtivarSAT|04000\n1|ConsultarSAT|08000\n", Base64Final(resposta));
        }

        [Fact]
        public void CopiarResposta_poe_a_resposta_na_area_de_transferencia()
        {
            string resposta = Clicar("consultarsat_cmd");
            Clicar("copiar_button");
            // The clipboard is compared with the text the earlier ConsultarSAT click left in the
            // answer box.
            Assert.Equal(resposta, Clipboard.GetText());
        }

        [Fact]
        public void Exe_WPF_traz_a_pagina_do_StartupUri()
        {
            string raiz = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder to the one holding the WPF project. If none is
            // found, the root's parent is null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(raiz, "interfaceAtivacao_renvero")))
                raiz = Path.GetDirectoryName(raiz.TrimEnd(Path.DirectorySeparatorChar));
            XmlDocument app = new XmlDocument();
            app.Load(Path.Combine(raiz, "interfaceAtivacao_renvero", "App.xaml"));
            // WPF stores compiled pages as lowercase .baml keys, so a StartupUri such as
            // "Pages/Main.xaml" becomes "pages/main.baml".
            string pagina = app.DocumentElement.GetAttribute("StartupUri").Replace(".xaml", ".baml").ToLowerInvariant();

            Assembly exe = Assembly.LoadFrom("interfaceAtivacao_renvero.exe");
            // Compiled WPF pages live in the "<assembly>.g.resources" manifest resource, whose
            // entries enumerate as DictionaryEntry pairs keyed by path.
            using (ResourceReader recursos = new ResourceReader(exe.GetManifestResourceStream("interfaceAtivacao_renvero.g.resources")))
                Assert.Contains(pagina, recursos.Cast<DictionaryEntry>().Select(r => (string)r.Key));
        }
    }
}
