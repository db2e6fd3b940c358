/* Stand-in for MathsFormula.dll, the native formula parser that Formula_Parser (Module1.cs)
 * calls; no registry serves it. It splits a formula into statements in evaluation order:
 * a binary statement is arg1 operator arg2 into "ResultN" (N its index), an operand being a
 * number or an earlier "ResultK"; a lone value has arg1 and a result only. Operators + - * / ^
 * with the usual precedence (^ highest, right to left) and parentheses; unary minus is 0 - x.
 * The caller evaluates the statements; the last one holds the value. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_STATEMENTS 256
#define MAX_TEXT 64

typedef struct { char arg1[MAX_TEXT], arg2[MAX_TEXT], oper[4], res[MAX_TEXT]; } statement;

static char formula[1024];
static statement statements[MAX_STATEMENTS];
static int count;
static const char *pos;
static int failed;

static void skip(void) { while (*pos == ' ' || *pos == '\t') pos++; }

static void emit(const char *a, const char *op, const char *b, char *out)
{
    if (count >= MAX_STATEMENTS) { failed = 1; return; }
    statement *s = &statements[count];
    snprintf(s->arg1, MAX_TEXT, "%s", a);
    snprintf(s->oper, sizeof s->oper, "%s", op);
    snprintf(s->arg2, MAX_TEXT, "%s", b);
    snprintf(s->res, MAX_TEXT, "Result%d", count);
    snprintf(out, MAX_TEXT, "%s", s->res);
    count++;
}

static void expression(char *out);

/* primary: number | ( expression ) | - primary */
static void primary(char *out)
{
    skip();
    if (*pos == '(') {
        pos++;
        expression(out);
        skip();
        if (*pos != ')') { failed = 1; return; }
        pos++;
    } else if (*pos == '-' || *pos == '+') {
        char op = *pos++;
        char operand[MAX_TEXT];
        primary(operand);
        if (op == '-') emit("0", "-", operand, out); else snprintf(out, MAX_TEXT, "%s", operand);
    } else if (isdigit((unsigned char)*pos) || *pos == '.') {
        char *end;
        strtod(pos, &end);
        if (end == pos || end - pos >= MAX_TEXT) { failed = 1; return; }
        snprintf(out, MAX_TEXT, "%.*s", (int)(end - pos), pos);
        pos = end;
    } else {
        failed = 1;
    }
}

static void power(char *out)
{
    primary(out);
    skip();
    if (!failed && *pos == '^') {
        char right[MAX_TEXT], left[MAX_TEXT];
        pos++;
        snprintf(left, MAX_TEXT, "%s", out);
        power(right);
        if (!failed) emit(left, "^", right, out);
    }
}

/* a left-to-right chain of operands joined by any of ops */
static void chain(char *out, const char *ops, void (*operand)(char *))
{
    operand(out);
    for (skip(); !failed && *pos && strchr(ops, *pos); skip()) {
        char op[2] = { *pos++, 0 }, right[MAX_TEXT], left[MAX_TEXT];
        snprintf(left, MAX_TEXT, "%s", out);
        operand(right);
        if (!failed) emit(left, op, right, out);
    }
}

static void term(char *out) { chain(out, "*/", power); }

static void expression(char *out) { chain(out, "+-", term); }

static int parse(void)
{
    char out[MAX_TEXT];
    count = 0;
    failed = 0;
    pos = formula;
    expression(out);
    skip();
    if (failed || *pos != '\0') { count = 0; return 0; }
    if (count == 0) emit(out, "", "", out); /* a lone value */
    return 1;
}

int FormulaParserLib_SetFormula(char *text)
{
    snprintf(formula, sizeof formula, "%s", text);
    count = 0;
    return 1;
}

int FormulaParserLib_IsValid(char *message)
{
    (void)message;
    int ok = parse();
    count = 0;
    return ok;
}

int FormulaParserLib_Parse(void) { return parse(); }

int FormulaParserLib_GetStatementNumber(int *num)
{
    *num = count;
    return 1;
}

int FormulaParserLib_GetStatement(int num, char *arg1, char *arg2, char *oper, char *funct, char *res)
{
    if (num < 0 || num >= count) return 0;
    strcpy(arg1, statements[num].arg1);
    strcpy(arg2, statements[num].arg2);
    strcpy(oper, statements[num].oper);
    strcpy(funct, "");
    strcpy(res, statements[num].res);
    return 1;
}
