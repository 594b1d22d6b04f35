/*
 * Checks whether Excel is registered for COM automation, and opens a visible Excel workbook with
 * the clipboard pasted into its active sheet. Callers can test CanExportToExcel first; any failure
 * while opening is rethrown as NotSupportedException.
 */
using System;

namespace Galtania.Framework.WPFNetCore.Extensions.Helpers
{
    public static class ExcelHelper
    {
        public static bool CanExportToExcel
        {
            get
            {
                try
                {
                    var excelType = Type.GetTypeFromProgID("Excel.Application");
                    // A null type means the ProgID is not registered, so this reports false
                    // without starting Excel.
                    return excelType != null;
                }
                catch
                {
                    return false;
                }
            }
        }

        public static void OpenClipboardWithExcel()
        {
            try
            {
                dynamic excel = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
                excel.Visible = true;

                var workbook = excel.Workbooks.Add();
                var worksheet = workbook.ActiveSheet;
                worksheet.Name = "A3000 Filialcenter Daten";

                // Pastes whatever the clipboard holds at this moment, so the caller must fill it
                // beforehand.
                workbook.ActiveSheet.PasteSpecial();
            }
            catch (Exception ex)
            {
                throw new NotSupportedException("Excel-Integration ist nicht verfügbar", ex);
            }
        }
    }
}
