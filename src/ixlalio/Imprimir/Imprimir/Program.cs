/*
 * Prints one fixed receipt page on the system's default printer. Main looks up the default printer
 * through WMI, links the document to a print dialog and prints only when the user confirms.
 * PrintThermalPage attaches the page handler and starts the job. The handler draws a header, one
 * item row, the total and the current date and time at absolute coordinates on a single page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Management;


namespace Imprimir
{
    class Program
    {
        static void Main(string[] args)
        {
			 ThermalPrinting printThermalDoc = new ThermalPrinting();
            PrintDialog printDialog1 = new PrintDialog();

            printThermalDoc.DocumentName = ""; // Define um nome para o documento
            // The dialog shares this document, so it opens on this printer, and any printer the
            // user picks there is the one used.
            printThermalDoc.PrinterSettings.PrinterName = ThermalPrinting.GetDefaultPrinterName(); // Abre o diálogo na impressora padrão
            printDialog1.Document = printThermalDoc;

			
			printDialog1.AllowSelection = true;
            printDialog1.AllowSomePages = true; // Permite selecionar páginas específicas

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
				printThermalDoc.PrintThermalPage();
            }
        }
    }

	class ThermalPrinting : PrintDocument
    {
        Font bold = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold);
       Font regular = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Regular);
        Font regularItens = new Font(FontFamily.GenericSansSerif, 6f, FontStyle.Regular);

        public void PrintThermalPage()
        {
            // With false, drawing coordinates start at the top-left of the printable area instead
            // of at the page margins.
            this.OriginAtMargins = false; 
            this.PrintPage += new PrintPageEventHandler(ThermalPrinting_PrintPage);
            this.Print();
        }

        private void ThermalPrinting_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // Rows start at 105, ten units below the header rule at 95, and each later band moves
            // y down.
            int y = 105;

            graphics.DrawString("NOME DA EMPRESA", bold, Brushes.Black, 20, 0);
            graphics.DrawString("PRODUTO", regular, Brushes.Black, 20, 80);
            graphics.DrawString("UNIT.", regular, Brushes.Black, 150, 80);
            graphics.DrawString("QTD.", regular, Brushes.Black, 200, 80);
            graphics.DrawString("TOTAL", regular, Brushes.Black, 245, 80);

            graphics.DrawLine(Pens.Black, 20, 95, 310, 95);

			string produto = "VIDRO TEMPERADO";
            // Names over 20 characters are cut to 20 and end in "..."; "VIDRO TEMPERADO" has 15,
            // so it prints in full.
            graphics.DrawString(produto.Length > 20 ? produto.Substring(0, 20) + "..." : produto, regularItens, Brushes.Black, 20, y);
            graphics.DrawString("10", regularItens, Brushes.Black, 155, y);
            graphics.DrawString("UN", regularItens, Brushes.Black, 215, y);
            graphics.DrawString("R$ 100,00", regularItens, Brushes.Black, 250, y);
			
            y += 20;
            graphics.DrawLine(Pens.Black, 20, y, 310, y);
            y += 5;

            decimal subtotal = 100;
            graphics.DrawString("TOTAL R$: ", bold, Brushes.Black, 20, y);
            // For a subtotal of 100, this prints "100,00".
            graphics.DrawString(subtotal.ToString() + ",00", bold, Brushes.Black, 230, y);
			
            y += 15;
            graphics.DrawLine(Pens.Black, 20, y, 310, y);
            y += 5;

            graphics.DrawString("Data: " + DateTime.Now.ToString("dd/MM/yyyy"), regularItens, Brushes.Black, 20, y);
            graphics.DrawString("HORA: " + DateTime.Now.ToString("HH:mm:ss"), regularItens, Brushes.Black, 220, y);

            // The receipt always fits on one page.
            e.HasMorePages = false;
        }
		
		        public static string GetDefaultPrinterName()
        {
            ObjectQuery oq = new ObjectQuery("SELECT * FROM Win32_Printer");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(oq);
            foreach (ManagementObject mo in searcher.Get())
            {
                // The cast to bool? treats a missing Default value as false, so the first printer
                // marked default wins and null is returned when there is none.
                if (((bool?)mo["Default"]).GetValueOrDefault())
                {
                    return mo["Name"] as string;
                }
            }
            return null;
        }
    }
}
