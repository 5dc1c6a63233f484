namespace ZenteLix.Model
{
    /// <summary>
    /// Třída reprezentující vyhledávací kritérium: číslo pojištence nebo příjmení
    /// </summary>
    public class Search : ModelBase
    {
        private string _identifierOrSurname;

        public string IdentifierOrSurname
        {
            get
            {
                return this._identifierOrSurname;
            }
            set
            {
                this._identifierOrSurname = value;
                OnPropertyChanged("IdentifierOrSurname");
            }
        }
    }
}
