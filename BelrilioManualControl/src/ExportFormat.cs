/*
 * Export file formats offered: HTML, PDF and Word.
 */
namespace Belrilio.ManualControl
{
    internal enum ExportFormat
    {
        HTML,
        PDF,
        WORD
    };
}
