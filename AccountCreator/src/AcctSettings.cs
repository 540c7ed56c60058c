/*
 * Holds the password-generation options that PasswordService reads: the length, which character
 * groups to draw from, and any extra characters. It derives from ObjectSerializer so that Plugin
 * can load it from, and save it to, the plugin context's settings, and every setter raises
 * PropertyChanged for bound controls.
 */
using BelvoRa.Tools;
using System;
using System.ComponentModel;

namespace AccountCreator
{
    public class AcctSettings : ObjectSerializer<AcctSettings>, INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to 8 characters drawn from all four groups. ExtraCharacters stays null, which
        /// string concatenation in PasswordService treats as empty.
        /// </summary>
        public AcctSettings()
        {
            this.Length = 8;
            this.LowerChars = true;
            this.UpperChars = true;
            this.Digits = true;
            this.Symbols = true;
        }


        int _Length;
        /// <summary>
        /// This attribute only records 8 as metadata; the constructor is what actually sets the
        /// value.
        /// </summary>
        [System.ComponentModel.DefaultValue(8)]
        public int Length
        {
            get
            {
                return _Length;
            }
            set
            {
                _Length = value;
                NotifyPropertyChanged();
            }
        }

        bool _LowerChars;
        public bool LowerChars { get { return _LowerChars; } set { _LowerChars = value; NotifyPropertyChanged(); } }


        bool _UpperChars;
        public bool UpperChars { get { return _UpperChars; } set { _UpperChars = value; NotifyPropertyChanged(); } }

        bool _Digits;
        public bool Digits { get { return _Digits; } set { _Digits = value; NotifyPropertyChanged(); } }

        bool _Symbols;
        public bool Symbols { get { return _Symbols; } set { _Symbols = value; NotifyPropertyChanged(); } }

        String _ExtraCharacters;
        public String ExtraCharacters { get { return _ExtraCharacters; } set { _ExtraCharacters = value; NotifyPropertyChanged(); } }


        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
