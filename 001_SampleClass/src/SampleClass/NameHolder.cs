namespace SampleClass {
    public class NameHolder {
        private string strName;
        /// <summary>
        /// Reads and writes strName directly with no checks, so null is stored as given.
        /// </summary>
        public string Name {
            get {
                return strName;
            }
            set {
                strName = value;
            }
        }
        public void Add() {
        }
    }
}
