/*
 * Describes one data column: its name, whether it may be null, whether it has a master list, and
 * an optional validator. A new Field has an empty name, is nullable and has no master list unless
 * the constructor sets them.
 */
namespace DBAccessHelp
{
    public class Field
    {
        public Field(string pName, bool pIsNullable, bool pHasMasterList)
        {
            _name = pName;
            _isNullable = pIsNullable;
            _hasMasterList = pHasMasterList;
        }

        /// <summary>
        /// The two-argument form leaves HasMasterList false.
        /// </summary>
        public Field(string pName, bool pIsNullable) : this(pName, pIsNullable, false)
        {
        }

        /// <summary>
        /// Keeps the field defaults: empty name, nullable, no master list.
        /// </summary>
        public Field()
        {
        }

        #region Public Properties

        // Declare a read/write property.        
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        // Declare a read/write property.
        public bool IsNullable
        {
            get
            {
                return _isNullable;
            }
            set
            {
                _isNullable = value;
            }
        }

        // Declare a read/write property.
        public bool HasMasterList
        {
            get
            {
                return _hasMasterList;
            }
            set
            {
                _hasMasterList = value;
            }
        }

        /// <summary>
        /// Replaces any earlier master list with a new empty one and returns it as object.
        /// MasterList later returns this same instance, so callers cast it using the same TKey and
        /// TValue. HasMasterList is not changed here.
        /// </summary>
        public object CreateMasterList<TKey, TValue>()
        {
            _masterList = new MasterList<TKey, TValue>();
            return _masterList;
        }

        public object MasterList
        {
            get
            {
                return _masterList;
            }
        }

        public IValidate Validator
        {
            get
            {
                return _validator;
            }
            set
            {
                _validator = value;
            }
        }
       
        #endregion

        #region SetValue Methods
        /// <summary>
        /// Passes the value straight to _validator, so Validator must be set before this is called.
        /// </summary>
        public bool Validate<TType>(TType Value)
        {
            return _validator.Validate<TType>(Value);
        }
        #endregion

        private object _masterList;
        private IValidate _validator;
        private string _name = "";
        private bool _isNullable = true;
        private bool _hasMasterList = false;



    }
}
