using System;
using System.Data;
using System.Management;

namespace CyvaLorSoftware.HomeServer.HomeServerSMARTService.Enumerator
{
    /// <summary>
    /// The failure prediction WMI reports for each disk, keyed on its WMI InstanceName
    /// (the PNPDeviceID followed by "_0").
    /// </summary>
    public class SmartData
    {
        private DataTable smartDataTable;

        public SmartData()
        {
            smartDataTable = new DataTable("SmartData");
            smartDataTable.Columns.Add("Key", typeof(string));
            smartDataTable.Columns.Add("FailurePredicted", typeof(bool));

            try
            {
                foreach (ManagementObject status in new ManagementObjectSearcher(@"root\WMI", "select * from MSStorageDriver_FailurePredictStatus").Get())
                {
                    smartDataTable.Rows.Add(status["InstanceName"].ToString(), (bool)status["PredictFailure"]);
                }
            }
            catch (Exception)
            {
                // No failure prediction from WMI: the table stays empty.
            }
        }

        public DataTable SmartDataTable
        {
            get { return smartDataTable; }
        }
    }
}
