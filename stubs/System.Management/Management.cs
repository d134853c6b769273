// Substituto do WMI (System.Management) fora do Windows: o Mono não o implementa.
// Só responde a consultas Win32_Printer, com as impressoras que o CUPS tem,
// lidas por System.Drawing.Printing.
using System.Collections.Generic;
using System.Drawing.Printing;

namespace System.Management
{
    public class ObjectQuery
    {
        public ObjectQuery(string queryString) { QueryString = queryString; }

        public string QueryString { get; }
    }

    public class ManagementObject : Dictionary<string, object> { }

    public class ManagementObjectSearcher
    {
        ObjectQuery query;

        public ManagementObjectSearcher(ObjectQuery query) { this.query = query; }

        public List<ManagementObject> Get()
        {
            // Real WMI answers any class; this stub throws for all but Win32_Printer.
            if (!query.QueryString.Contains("Win32_Printer"))
                throw new NotSupportedException(query.QueryString);

            string padrao = new PrinterSettings().PrinterName;
            List<ManagementObject> impressoras = new List<ManagementObject>();
            foreach (string nome in PrinterSettings.InstalledPrinters)
                impressoras.Add(new ManagementObject { ["Name"] = nome, ["Default"] = nome == padrao });
            return impressoras;
        }
    }
}
