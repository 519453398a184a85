/*
 * Stand-in for the insurer's LhHisServerAPI.dll (card reader and insurer server; a Windows-only
 * native DLL that cannot be had here). Built with gcc by Insure/Insure.csproj and found by Mono
 * through the dllmap in Insure.dll.config. The card in the reader is a key=value file named by
 * LHHIS_CARD_FILE (keys: the field names of LhHisRecInsureCard); what the insurer's server receives
 * is appended to the ledger file named by LHHIS_LEDGER_FILE, one line a record.
 * Strings are char*: filled in place where the caller passes a buffer, allocated where it passes null.
 * Each call returns 0, or non-zero when there is no card, the call lacks what it needs or the ledger
 * cannot be written.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static const char *card_keys[] = {
    "getsure_unit_no", "insure_card_no", "insure_no", "id_card_no", "insure_type", "r_date",
    "insure_mask", "p_acct_cost", "p_pay_cost", "insure_payed", "last_date", "private_code",
    "last_hospital", "getsure_unit_name", "card_code", "acct_today", "cur_year",
    "last_hospital_level", "cur_first_pay", "mk_sum", "per_sum", "pub_pay_sum", "first_pay_sum",
    "priv_pay_sum", "pub_defray_sum", "last_rcpt_no", "last_sum", "alter_date", "times", "timec",
    "timeh", "salary", "last_go", "last_get_div", "per_in", "per_in_get", "pay_in", "per_div",
    "pay_div", "insure_name", "insure_sex", "insure_outtype", "insure_birth", "insure_add_date",
    "unit_no", "cur_other_pay", "other_pay_sum", "insure_vol", "hospital", "unit_go",
    "unit_go_yes", "per_go", "per_go_yes", "other_go", "other_go_yes", "err_go", "err_go_yes",
    "discount_sum", "unit_append", "add_sum1", "add_sum2", "last_go_no_get", "hosp_Start",
    "max_pay", "independence_rate", "addin_years", "pay_sum", "unit_name", "tbdj", "tbmc",
    "qedz_flag"};
#define CARD_FIELDS (sizeof(card_keys) / sizeof(card_keys[0]))

typedef struct { char *f[CARD_FIELDS]; } LhHisRecInsureCard;
typedef struct { char *getsure_unit_no, *patient_id, *hosp_code, *charge_type, *p_name, *sex,
    *birth_day, *p_age, *married, *profession, *birth_place, *nation, *citizen, *p_id, *unit_name,
    *used, *hosp_way, *hosp_state, *dept_in, *bed_no, *hosp_date, *out_date, *mz_dia, *mz_dt,
    *hosp_dia, *hosp_outs, *main_dt, *doctor, *times, *hospital, *first_date, *operator_no; } LhHisFirstPage;
typedef struct { char *hosp_no, *private_code, *insure_no, *getsure_unit_no, *insure_name,
    *insure_sex, *insure_birth, *id_card_no, *unit_no; } LhHisRecCheckIn;
typedef struct { char *inter_id, *amount, *days, *dept_id, *doctor_id, *operator_no, *r_date,
    *insure_no, *price, *appr_flag; } RcptItems;
typedef struct { char *icd, *cure_effect; } LhHisOutDiag;
typedef struct { char *r_header, *p_name, *r_date, *acct_left, *self_pay, *insure_pay, *total_cost,
    *self_cost, *s_others, *s_opt, *rcpt_no, *part_pay, *high_pay, *acct_cost, *getsure_unit_no,
    *insure_no, *hosp_code, *hosp_name, *unit_name, *insure_outtype, *bed_no, *outsure_way,
    *hosp_no, *wk_year, *cash_pay; } RepInfo;
typedef struct { double amounts[29]; int qedz; double yyfd; } CheckInfo;

/* A caller's text without the blanks it was padded with; null counts as empty. */
static const char *text(const char *s, char *buf, size_t size)
{
    size_t n;
    if (!s) s = "";
    while (*s == ' ') s++;
    n = strlen(s);
    while (n > 0 && s[n - 1] == ' ') n--;
    if (n >= size) n = size - 1;
    memcpy(buf, s, n);
    buf[n] = 0;
    return buf;
}
#define T(s) text((s), (char[256]){0}, 256)

/* Puts value into a string field: in place (up to the buffer's length) or newly allocated. */
static void put(char **field, const char *value)
{
    size_t n = strlen(value);
    if (*field) {
        size_t room = strlen(*field);
        if (n > room) n = room;
        while (n > 0 && n < strlen(value) && (value[n] & 0xC0) == 0x80) n--; /* whole UTF-8 characters */
        memcpy(*field, value, n);
        (*field)[n] = 0;
    } else {
        *field = strcpy(malloc(n + 1), value);
    }
}

static FILE *ledger(void)
{
    const char *path = getenv("LHHIS_LEDGER_FILE");
    return path && *path ? fopen(path, "a") : NULL;
}

int IInitCardObj(int ReaderModel, int ReaderPort)
{
    return 0;
}

int IInitHospObj(char *sGetsureUnitNo, char *sHospNo, char *sOptNo, char *sOptPwd, char *sHospMask)
{
    if (!*T(sGetsureUnitNo) || !*T(sHospNo) || !*T(sOptNo) || !*T(sOptPwd)) return 1;
    if (sHospMask) text(sHospNo, sHospMask, 50);
    return 0;
}

int IHisShutDown(void)
{
    return 0;
}

/* Ejects the card: the card file stands for a card that stays in the reader, so nothing moves. */
int IHisPopCard(void)
{
    return 0;
}

/* Reads the card file into aInsureCard and its lines, joined by ';', into sCard (2510 long). */
int IReadCard(LhHisRecInsureCard *aInsureCard, char *sCard, short bReadType)
{
    const char *path = getenv("LHHIS_CARD_FILE");
    char line[512], *eq, values[CARD_FIELDS][128] = {{0}};
    size_t i;
    FILE *f = path && *path ? fopen(path, "r") : NULL;
    if (!f) return 1;
    if (sCard) sCard[0] = 0;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!(eq = strchr(line, '='))) continue;
        if (sCard && strlen(sCard) + strlen(line) + 2 < 2510) strcat(strcat(sCard, line), ";");
        *eq = 0;
        for (i = 0; i < CARD_FIELDS; i++)
            if (!strcmp(T(line), card_keys[i])) text(eq + 1, values[i], sizeof values[i]);
    }
    fclose(f);
    for (i = 0; i < CARD_FIELDS; i++) put(&aInsureCard->f[i], values[i]);
    return *values[2] ? 0 : 2;
}

int IHisCheckIn(LhHisFirstPage *aFirstPage, LhHisRecCheckIn *aRecCheckIn, int bCancel, char *sOptNo)
{
    FILE *f;
    if (!*T(aRecCheckIn->insure_no) || !*T(aFirstPage->hosp_code)) return 1;
    if (!(f = ledger())) return 2;
    fprintf(f, "%s\t%s\t%s\t%s\t%s\t%s\t%s\t%s\t%s\t%s\n", bCancel ? "cancel" : "checkin",
            T(aFirstPage->hosp_code), T(aRecCheckIn->insure_no), T(aFirstPage->getsure_unit_no),
            T(aFirstPage->p_name), T(aFirstPage->p_id), T(aFirstPage->bed_no), T(aFirstPage->mz_dia),
            T(aFirstPage->hosp_dia), T(aFirstPage->doctor));
    return fclose(f) ? 3 : 0;
}

int IItemReg(char *sGetsureUnitNo, char *sHospCode, char *sOptNo, int iRows, RcptItems *sRcptItems)
{
    FILE *f;
    int i;
    if (iRows <= 0 || !*T(sHospCode)) return 1;
    for (i = 0; i < iRows; i++)
        if (!*T(sRcptItems[i].insure_no) || !*T(sRcptItems[i].inter_id)) return 1;
    if (!(f = ledger())) return 2;
    for (i = 0; i < iRows; i++)
        fprintf(f, "fee\t%s\t%s\t%s\t%s\t%s\t%s\t%s\t%s\t%s\n", T(sHospCode), T(sRcptItems[i].insure_no),
                T(sRcptItems[i].r_date), T(sRcptItems[i].inter_id), T(sRcptItems[i].price),
                T(sRcptItems[i].amount), T(sRcptItems[i].dept_id), T(sRcptItems[i].doctor_id),
                T(sRcptItems[i].operator_no));
    return fclose(f) ? 3 : 0;
}

int IRedrawLowThanFirstPay(char *cGetsure, char *cHospCode, char *cHospNo, char *cOptNo)
{
    FILE *f;
    if (!*T(cHospCode)) return 1;
    if (!(f = ledger())) return 2;
    fprintf(f, "withdraw\t%s\t%s\t%s\n", T(cHospCode), T(cGetsure), T(cOptNo));
    return fclose(f) ? 3 : 0;
}

int IHisOutReg(int bOut, char *sGetsure, char *sHospCode, char *sOutDate, char *sDoctor, int iCount,
               LhHisOutDiag *sDiag, char *sHospNo, char *sOptNo)
{
    FILE *f;
    int i;
    if (iCount <= 0 || !*T(sHospCode) || !*T(sDoctor)) return 1;
    for (i = 0; i < iCount; i++)
        if (!*T(sDiag[i].icd)) return 1;
    if (!(f = ledger())) return 2;
    fprintf(f, "discharge\t%s\t%s\t%s", T(sHospCode), T(sOutDate), T(sDoctor));
    for (i = 0; i < iCount; i++) fprintf(f, "\t%s:%s", T(sDiag[i].icd), T(sDiag[i].cure_effect));
    fputc('\n', f);
    return fclose(f) ? 3 : 0;
}

/* Prints report iRepNo: the report's heading and amounts are filled in and the report goes to the ledger. */
int IHisPrintRep(int iRepNo, RepInfo *PrintInfo, CheckInfo *MRepInfo, char *sOptName)
{
    FILE *f;
    char total[32];
    if (!*T(sOptName)) return 1;
    snprintf(total, sizeof total, "%.2f", MRepInfo->amounts[21]);
    put(&PrintInfo->total_cost, total);
    put(&PrintInfo->s_opt, T(sOptName));
    if (!(f = ledger())) return 2;
    fprintf(f, "print\t%d\t%s\t%s\t%s\t%s\n", iRepNo, T(PrintInfo->hosp_code), T(PrintInfo->p_name),
            T(PrintInfo->total_cost), T(PrintInfo->s_opt));
    return fclose(f) ? 3 : 0;
}
