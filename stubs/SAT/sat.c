/*
 * Stand-in for the SAT device and its maker's library (SAT.dll). It is not the device: it answers
 * each command that SAT Tools sends with a reply computed from what was sent, so that the program
 * can run where there is no device. Built into the folder where the program runs:
 *     gcc -shared -fPIC -o SAT.dll sat.c
 * The device's state (activated or not, activation code, taxpayer's CNPJ, blocked or not) and its
 * log, one line per answered call, are kept in SAT_estado.txt in the working directory; deleting
 * that file gives a new, unactivated device. The emergency code of this stand-in is fixed: 12345678.
 * Each answer is written into the library's own buffer, where it stays until the next call; the
 * caller copies it and does not free it. An answer longer than the buffer (1 MiB) is cut.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ARQUIVO_ESTADO "SAT_estado.txt"
#define CODIGO_EMERGENCIA "12345678"

static int ativado, bloqueado;
static char codigo[256], cnpj[64];
static char *registro, resposta[1 << 20];

static void ler_linha(FILE *f, char *destino, int tamanho)
{
    destino[0] = '\0';
    if (f && fgets(destino, tamanho, f))
        destino[strcspn(destino, "\n")] = '\0';
}

static void carregar(void)
{
    FILE *f = fopen(ARQUIVO_ESTADO, "r");
    char linha[16];
    long inicio, tamanho = 0;

    ler_linha(f, linha, sizeof linha);
    ativado = atoi(linha);
    ler_linha(f, linha, sizeof linha);
    bloqueado = atoi(linha);
    ler_linha(f, codigo, sizeof codigo);
    ler_linha(f, cnpj, sizeof cnpj);
    free(registro);
    if (f) {
        inicio = ftell(f);
        fseek(f, 0, SEEK_END);
        tamanho = ftell(f) - inicio;
        fseek(f, inicio, SEEK_SET);
    }
    registro = calloc(tamanho + 1, 1);
    if (f) {
        tamanho = (long)fread(registro, 1, tamanho, f);
        registro[tamanho] = '\0';
        fclose(f);
    }
}

/* Builds "S|code|message||extra", then saves the state with this call's line added to the log. */
static char *responder(unsigned int sessao, const char *funcao, const char *retorno, const char *mensagem, const char *extra)
{
    FILE *f;

    snprintf(resposta, sizeof resposta, "%u|%s|%s||%s", sessao, retorno, mensagem, extra);
    f = fopen(ARQUIVO_ESTADO, "w");
    if (f) {
        fprintf(f, "%d\n%d\n%s\n%s\n%s%u|%s|%s\n", ativado, bloqueado, codigo, cnpj, registro, sessao, funcao, retorno);
        fclose(f);
    }
    return resposta;
}

/* Answers with "|" and the data in Base64 as the extra field. */
static char *responder_base64(unsigned int sessao, const char *funcao, const char *retorno, const char *mensagem, const char *dados)
{
    static const char alfabeto[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    const unsigned char *d = (const unsigned char *)dados;
    size_t n = strlen(dados), i;
    char *extra = malloc(4 * ((n + 2) / 3) + 2), *p = extra;

    *p++ = '|';
    for (i = 0; i < n; i += 3) {
        unsigned long bloco = (unsigned long)d[i] << 16 | (i + 1 < n ? d[i + 1] << 8 : 0) | (i + 2 < n ? d[i + 2] : 0);
        *p++ = alfabeto[bloco >> 18 & 63];
        *p++ = alfabeto[bloco >> 12 & 63];
        *p++ = i + 1 < n ? alfabeto[bloco >> 6 & 63] : '=';
        *p++ = i + 2 < n ? alfabeto[bloco & 63] : '=';
    }
    *p = '\0';
    responder(sessao, funcao, retorno, mensagem, extra);
    free(extra);
    return resposta;
}

static int so_digitos(const char *texto, size_t quantidade)
{
    return strlen(texto) == quantidade && strspn(texto, "0123456789") == quantidade;
}

static int codigo_incorreto(const char *codigoDeAtivacao)
{
    return !ativado || strcmp(codigo, codigoDeAtivacao) != 0;
}

char *ConsultarSAT(unsigned int numeroSessao)
{
    carregar();
    return responder(numeroSessao, "ConsultarSAT", "08000", "SAT em operação", "");
}

char *AtivarSAT(unsigned int numeroSessao, unsigned int subComando, char *codigoDeAtivacao, char *CNPJ, unsigned int cUF)
{
    carregar();
    if (ativado)
        return responder(numeroSessao, "AtivarSAT", "04003", "SAT já ativado", "");
    if (!so_digitos(CNPJ, 14))
        return responder(numeroSessao, "AtivarSAT", "04002", "SEFAZ não reconhece este SAT (CNPJ inválido)", "");
    ativado = 1;
    snprintf(codigo, sizeof codigo, "%s", codigoDeAtivacao);
    snprintf(cnpj, sizeof cnpj, "%s", CNPJ);
    return responder(numeroSessao, "AtivarSAT", "04000", "Ativado corretamente", "");
}

char *ConsultarStatusOperacional(unsigned int numeroSessao, char *codigoDeAtivacao)
{
    char extra[96];

    carregar();
    if (codigo_incorreto(codigoDeAtivacao))
        return responder(numeroSessao, "ConsultarStatusOperacional", "10001", "Código de ativação inválido", "");
    snprintf(extra, sizeof extra, "|%s|%d", cnpj, bloqueado ? 2 : 0);
    return responder(numeroSessao, "ConsultarStatusOperacional", "10000", "Resposta com Sucesso.", extra);
}

char *ExtrairLogs(unsigned int numeroSessao, char *codigoDeAtivacao)
{
    carregar();
    if (codigo_incorreto(codigoDeAtivacao))
        return responder(numeroSessao, "ExtrairLogs", "15001", "Código de ativação inválido", "");
    return responder_base64(numeroSessao, "ExtrairLogs", "15000", "Transferência completa", registro);
}

char *TesteFimAFim(unsigned int numeroSessao, char *codigoDeAtivacao, char *dadosVenda)
{
    carregar();
    if (codigo_incorreto(codigoDeAtivacao))
        return responder(numeroSessao, "TesteFimAFim", "09001", "Código de ativação inválido", "");
    return responder_base64(numeroSessao, "TesteFimAFim", "09000", "Emitido com sucesso + conteúdo notas.", dadosVenda);
}

char *AssociarAssinatura(unsigned int numeroSessao, char *codigoDeAtivacao, char *CNPJvalue, char *assinaturaCNPJs)
{
    carregar();
    if (codigo_incorreto(codigoDeAtivacao))
        return responder(numeroSessao, "AssociarAssinatura", "13001", "Código de ativação inválido", "");
    if (!so_digitos(CNPJvalue, 28) || assinaturaCNPJs[0] == '\0')
        return responder(numeroSessao, "AssociarAssinatura", "13003", "Assinatura fora do padrão informado", "");
    return responder(numeroSessao, "AssociarAssinatura", "13000", "Assinatura do AC Registrada", "");
}

char *BloquearSAT(unsigned int numeroSessao, char *codigoDeAtivacao)
{
    carregar();
    if (codigo_incorreto(codigoDeAtivacao))
        return responder(numeroSessao, "BloquearSAT", "16001", "Código de ativação inválido", "");
    if (bloqueado)
        return responder(numeroSessao, "BloquearSAT", "16002", "Equipamento SAT já está bloqueado", "");
    bloqueado = 1;
    return responder(numeroSessao, "BloquearSAT", "16000", "Equipamento SAT bloqueado com sucesso.", "");
}

char *DesbloquearSAT(unsigned int numeroSessao, char *codigoDeAtivacao)
{
    carregar();
    if (codigo_incorreto(codigoDeAtivacao))
        return responder(numeroSessao, "DesbloquearSAT", "17001", "Código de ativação inválido", "");
    if (!bloqueado)
        return responder(numeroSessao, "DesbloquearSAT", "17002", "Equipamento SAT não está bloqueado", "");
    bloqueado = 0;
    return responder(numeroSessao, "DesbloquearSAT", "17000", "Equipamento SAT desbloqueado com sucesso.", "");
}

char *TrocarCodigoDeAtivacao(unsigned int numeroSessao, char *codigoDeAtivacao, unsigned int opcao, char *novoCodigo, char *confNovoCodigo)
{
    carregar();
    if (opcao == 2 && strcmp(codigoDeAtivacao, CODIGO_EMERGENCIA) != 0)
        return responder(numeroSessao, "TrocarCodigoDeAtivacao", "18002", "Código de ativação de emergência incorreto", "");
    if (opcao != 2 && codigo_incorreto(codigoDeAtivacao))
        return responder(numeroSessao, "TrocarCodigoDeAtivacao", "18001", "Código de ativação inválido", "");
    if (novoCodigo[0] == '\0' || strcmp(novoCodigo, confNovoCodigo) != 0)
        return responder(numeroSessao, "TrocarCodigoDeAtivacao", "18003", "Novo código de ativação inválido", "");
    snprintf(codigo, sizeof codigo, "%s", novoCodigo);
    return responder(numeroSessao, "TrocarCodigoDeAtivacao", "18000", "Código de ativação alterado com sucesso.", "");
}
