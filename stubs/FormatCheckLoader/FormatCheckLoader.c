/*
 * Stand-in for the outside native library FormatCheckLoader.dll, which this project does not hold.
 * CheckFile validates a file against every XML Schema (*.xsd) of a folder with libxml2 and writes
 * the protocol, encoded to code page 866, to a new file in the temp folder; DestroyFormatCheck
 * frees the loaded schemas.
 */
#include <dirent.h>
#include <iconv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <libxml/parser.h>
#include <libxml/xmlschemas.h>

static xmlSchemaPtr *_schemas;
static int _schemaCount;

/* Writes each error that libxml2 reports to the protocol, with its line. */
static void ReportError(void *protocol, xmlErrorPtr error)
{
    fprintf((FILE *)protocol, "    строка %d: %s", error->line, error->message);
}

static int IsSchema(const struct dirent *entry)
{
    size_t length = strlen(entry->d_name);
    return length > 4 && strcmp(entry->d_name + length - 4, ".xsd") == 0;
}

/* Encodes the protocol to code page 866 and writes it to a new temp file; returns its path. */
static char *WriteProtocol(char *text, size_t length)
{
    const char *tempFolder = getenv("TMPDIR");
    char *path = malloc(4096);
    snprintf(path, 4096, "%s/FormatCheckProtocolXXXXXX", tempFolder ? tempFolder : "/tmp");
    int file = mkstemp(path);
    if (file < 0)
    {
        free(path);
        return NULL;
    }
    size_t size = 4 * length + 16;
    char *encoded = malloc(size);
    char *in = text, *out = encoded;
    size_t inLeft = length, outLeft = size;
    iconv_t converter = iconv_open("CP866//TRANSLIT", "UTF-8");
    iconv(converter, &in, &inLeft, &out, &outLeft);
    iconv_close(converter);
    write(file, encoded, out - encoded);
    close(file);
    free(encoded);
    return path;
}

int DestroyFormatCheck(void)
{
    for (int i = 0; i < _schemaCount; i++)
        xmlSchemaFree(_schemas[i]);
    free(_schemas);
    _schemas = NULL;
    _schemaCount = 0;
    return 0;
}

int CheckFile(const char *strFolder, const char *strFilePath, char **strProtocol)
{
    char *text = NULL;
    size_t length = 0;
    FILE *protocol = open_memstream(&text, &length);
    int result = 1;

    DestroyFormatCheck();
    fprintf(protocol, "Протокол проверки файла %s\n", strFilePath);
    xmlSetStructuredErrorFunc(protocol, ReportError);

    struct dirent **entries;
    int entryCount = scandir(strFolder, &entries, IsSchema, alphasort);
    if (entryCount <= 0)
        fprintf(protocol, "В папке %s нет описаний форматов (*.xsd)\n", strFolder);
    else
        _schemas = calloc(entryCount, sizeof(xmlSchemaPtr));

    xmlDocPtr document = xmlReadFile(strFilePath, NULL, 0);
    if (document == NULL)
        fprintf(protocol, "Не удалось прочитать файл %s\n", strFilePath);

    for (int i = 0; i < entryCount; i++)
    {
        char schemaPath[4096];
        snprintf(schemaPath, sizeof(schemaPath), "%s/%s", strFolder, entries[i]->d_name);
        fprintf(protocol, "Формат %s:\n", entries[i]->d_name);
        xmlSchemaParserCtxtPtr parser = xmlSchemaNewParserCtxt(schemaPath);
        xmlSchemaSetParserStructuredErrors(parser, ReportError, protocol);
        xmlSchemaPtr schema = xmlSchemaParse(parser);
        xmlSchemaFreeParserCtxt(parser);
        free(entries[i]);
        if (schema == NULL)
        {
            fprintf(protocol, "    описание формата не загружено\n");
            continue;
        }
        _schemas[_schemaCount++] = schema;
        if (document == NULL)
            continue;
        xmlSchemaValidCtxtPtr validator = xmlSchemaNewValidCtxt(schema);
        xmlSchemaSetValidStructuredErrors(validator, ReportError, protocol);
        if (xmlSchemaValidateDoc(validator, document) == 0)
        {
            fprintf(protocol, "    файл соответствует формату\n");
            result = 0;
        }
        else
            fprintf(protocol, "    файл не соответствует формату\n");
        xmlSchemaFreeValidCtxt(validator);
    }
    if (entryCount >= 0)
        free(entries);
    xmlFreeDoc(document);
    xmlSetStructuredErrorFunc(NULL, NULL);

    fclose(protocol);
    *strProtocol = WriteProtocol(text, length);
    free(text);
    return result;
}
