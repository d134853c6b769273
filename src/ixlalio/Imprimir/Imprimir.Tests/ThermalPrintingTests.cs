/*
 * Runs ThermalPrinting through a PreviewPrintController so its pages are rendered into in-memory
 * images that the test can inspect, then checks the page count and one pixel.
 */
using System.Drawing;
using System.Drawing.Printing;
using Xunit;

namespace Imprimir.Tests
{
    public class ThermalPrintingTests
    {
        [Fact]
        public void ImprimeUmaPaginaComORecibo()
        {
            ThermalPrinting printThermalDoc = new ThermalPrinting();
            PreviewPrintController preview = new PreviewPrintController();
            // The controller is set before PrintThermalPage so the output goes to the preview.
            printThermalDoc.PrintController = preview;

            printThermalDoc.PrintThermalPage();

            PreviewPageInfo[] paginas = preview.GetPreviewPageInfo();
            Assert.Single(paginas);
            Bitmap pagina = (Bitmap)paginas[0].Image;
            // Passes only if something black was drawn at pixel (100, 95).
            Assert.Equal(Color.Black.ToArgb(), pagina.GetPixel(100, 95).ToArgb());
        }

        [Fact]
        public void ImpressoraPadraoVemDoWmi()
        {
            Assert.Equal("Termica", ThermalPrinting.GetDefaultPrinterName());
        }
    }
}
