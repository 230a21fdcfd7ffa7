/*
 * Keeps the running tallies for one position, equipment type and sub type. The three counters have
 * private setters, so they change only through the increment, decrement and clear methods.
 */
namespace AeroCheckSharedLib.Data
{
    // expected and scanned tags of one position, equipment type and sub type
    public class Counts
    {
        public string Pld { get; set; }
        public string AreaType { get; set; }
        public string DisplayField { get; set; }
        public string EltemexType { get; set; }
        public string EltemexSubType { get; set; }
        public int SequenceCount { get; private set; }
        public int ExpectedCounter { get; private set; }
        public int ScannedCounter { get; private set; }

        /// <summary>
        /// No method bounds its counter, so decrementing from 0 gives -1.
        /// </summary>
        public void incrementSequenceCount() { SequenceCount++; }
        public void incrementExpectedCounter() { ExpectedCounter++; }
        public void decrementExpectedCounter() { ExpectedCounter--; }
        public void incrementScannedCounter() { ScannedCounter++; }
        public void decrementScannedCounter() { ScannedCounter--; }
        /// <summary>
        /// Only the scanned tally is reset; the sequence and expected counts keep their values.
        /// </summary>
        public void clearScannedCounter() { ScannedCounter = 0; }
    }
}
