/*
 * Groups an indexed price sample with its size and tick count.
 */
namespace Records {
    struct SampleRecord {
        public int Index;
        public double Price;
        public double Size;
        public int Ticks;
    }
}
