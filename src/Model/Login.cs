namespace ZenteLix.Model {
    
    /// <summary>
    ///   Třída reprezentující přihlašovací údaje do aplikace
    /// </summary>
    public class Login : ModelBase
    {
        private string _icp;

        private string _pin;

        public Login()
        {
        }

        /// <summary>
        ///   Identifikační číslo pracoviště
        /// </summary>
        public string Icp
        {
            get
            {
                return this._icp;
            }
            set
            {
                this._icp = value;
                OnPropertyChanged("Icp");
            }
        }

        /// <summary>
        ///   PIN žádosti do aplikace
        /// </summary>
        public string Pin
        {
            get
            {
                return this._pin;
            }
            set
            {
                this._pin = value;
                OnPropertyChanged("Pin");
            }
        }
    }
}
