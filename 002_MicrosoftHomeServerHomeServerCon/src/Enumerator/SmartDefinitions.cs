/*
 * Builds a lookup table of 38 SMART attribute definitions, keyed by attribute ID, from one static
 * array shared by all instances. Each instance builds its own DataTable, so changes to one
 * instance's rows never reach another. Rows are added positionally, so every array entry must list
 * its ID, name, critical flag and description in the order the columns are declared.
 */
using System.Data;

namespace CyvaLorSoftware.HomeServer.HomeServerSMARTService.Enumerator
{
    /// <summary>
    /// Names and descriptions of the common SMART attributes, by attribute ID. IsCritical marks
    /// the attributes whose raw values foretell a failure.
    /// </summary>
    public class SmartDefinitions
    {
        /// <summary>
        /// Each entry's ID is distinct, but names repeat: 13 and 201 are both Soft Read Error Rate,
        /// and 194 and 231 are both Temperature. Lookups must therefore go by Key rather than by
        /// name. IDs marked critical here are 5, 10, 184, 187, 188, 196, 197, 198 and 201.
        /// EvaluateHealth counts only 5, 10, 184, 196, 197 and 198, so a true IsCritical here does
        /// not by itself change a disk's computed status.
        /// </summary>
        private static readonly object[][] attributes = new object[][]
        {
            new object[] { 1, "Raw Read Error Rate", false, "Rate of hardware read errors that occurred when reading data from the disk surface." },
            new object[] { 2, "Throughput Performance", false, "Overall (general) throughput performance of the disk." },
            new object[] { 3, "Spin-Up Time", false, "Average time the spindle takes to spin up from zero to full speed." },
            new object[] { 4, "Start/Stop Count", false, "Count of spindle start/stop cycles." },
            new object[] { 5, "Reallocated Sectors Count", true, "Count of bad sectors that have been found and remapped to the spare area." },
            new object[] { 7, "Seek Error Rate", false, "Rate of seek errors of the magnetic heads." },
            new object[] { 8, "Seek Time Performance", false, "Average performance of the seek operations of the magnetic heads." },
            new object[] { 9, "Power-On Hours", false, "Count of hours the disk has been powered on." },
            new object[] { 10, "Spin Retry Count", true, "Count of retries of spin start attempts that did not reach full speed." },
            new object[] { 11, "Recalibration Retries", false, "Count of times a recalibration was requested because the first attempt failed." },
            new object[] { 12, "Power Cycle Count", false, "Count of full power on/off cycles of the disk." },
            new object[] { 13, "Soft Read Error Rate", false, "Rate of uncorrected read errors reported to the operating system." },
            new object[] { 183, "SATA Downshift Error Count", false, "Count of times the link speed was lowered because of errors." },
            new object[] { 184, "End-to-End Error", true, "Count of parity errors in the data path between the host and the disk media." },
            new object[] { 187, "Reported Uncorrectable Errors", true, "Count of errors that could not be recovered using hardware ECC." },
            new object[] { 188, "Command Timeout", true, "Count of operations aborted because of a timeout." },
            new object[] { 189, "High Fly Writes", false, "Count of writes made while the head was flying outside its normal range." },
            new object[] { 190, "Airflow Temperature", false, "Temperature of the air flowing across the disk, in degrees Celsius." },
            new object[] { 191, "G-Sense Error Rate", false, "Count of errors caused by externally induced shock and vibration." },
            new object[] { 192, "Power-Off Retract Count", false, "Count of emergency head retracts on power loss." },
            new object[] { 193, "Load Cycle Count", false, "Count of head load/unload cycles into the landing zone." },
            new object[] { 194, "Temperature", false, "Current internal temperature of the disk, in degrees Celsius." },
            new object[] { 195, "Hardware ECC Recovered", false, "Count of errors corrected by the disk's error correction." },
            new object[] { 196, "Reallocation Event Count", true, "Count of remap operations, successful or not, moving data from bad sectors to the spare area." },
            new object[] { 197, "Current Pending Sector Count", true, "Count of unstable sectors waiting to be remapped." },
            new object[] { 198, "Offline Uncorrectable Sector Count", true, "Count of sectors that could not be read or written during an offline scan." },
            new object[] { 199, "UltraDMA CRC Error Count", false, "Count of errors in data transfer over the interface cable." },
            new object[] { 200, "Multi-Zone Error Rate", false, "Count of errors found when writing a sector." },
            new object[] { 201, "Soft Read Error Rate", true, "Count of off-track errors." },
            new object[] { 220, "Disk Shift", false, "Distance the disk platters have shifted relative to the spindle." },
            new object[] { 222, "Loaded Hours", false, "Time spent operating under data load." },
            new object[] { 223, "Load/Unload Retry Count", false, "Count of times the head changed position." },
            new object[] { 224, "Load Friction", false, "Resistance caused by friction in mechanical parts while operating." },
            new object[] { 226, "Load-In Time", false, "Total time of loading on the magnetic heads actuator." },
            new object[] { 231, "Temperature", false, "Current internal temperature of the disk, in degrees Celsius." },
            new object[] { 240, "Head Flying Hours", false, "Time spent positioning the heads." },
            new object[] { 241, "Total LBAs Written", false, "Total count of LBAs written." },
            new object[] { 242, "Total LBAs Read", false, "Total count of LBAs read." }
        };

        /// <summary>
        /// Filled once in the constructor and returned as the same object by Definitions, so a
        /// caller's changes to its rows persist for this instance.
        /// </summary>
        private DataTable definitions;

        /// <summary>
        /// No primary key is set, so finding a row needs Select or a scan over Key rather than
        /// Rows.Find.
        /// </summary>
        public SmartDefinitions()
        {
            definitions = new DataTable("SmartDefinitions");
            // Key is typed int, so each entry's first element must be a boxed int or Rows.Add
            // throws when converting it.
            definitions.Columns.Add("Key", typeof(int));
            definitions.Columns.Add("AttributeName", typeof(string));
            definitions.Columns.Add("IsCritical", typeof(bool));
            definitions.Columns.Add("Description", typeof(string));

            // Row order follows the array order, which is ascending by ID; any code that walks
            // Rows sees that order.
            foreach (object[] attribute in attributes)
            {
                // Rows.Add with an object array maps elements to columns by position, which is why
                // the array entries keep the column order.
                definitions.Rows.Add(attribute);
            }
        }

        /// <summary>
        /// The table is returned directly, not copied.
        /// </summary>
        public DataTable Definitions
        {
            get { return definitions; }
        }
    }
}
