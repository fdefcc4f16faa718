/*
 * Holds one set of program settings as plain values: several on/off flags, a data path, a company
 * name, a stock number and three decimal amounts. Nothing here reads or writes storage. A caller
 * fills the object either through the twelve-argument constructor or through the property setters.
 * Every property only reads or writes its own private field with no checks, so null strings and
 * negative amounts are kept exactly as given.
 */
using System;

namespace SqlDAL
{
    /// <summary>
    ///参数设置 
    /// </summary>
    public class ArgumentsInfo
    {
        /// <summary>
        /// Leaves every field at its default: false flags, null strings, and zero for the number
        /// and the three amounts.
        /// </summary>
        public ArgumentsInfo()
        { }
        /// <summary>
        /// The arguments are positional and many share the type bool or decimal, so swapping two of
        /// them still compiles. Keep this order: number_neg, pur_mod, price_mod, data_bak,
        /// data_path, edition_update, birthday_remind, company, stock_number, then mem_receivable,
        /// supply_payable and between_payable.
        /// </summary>
        public ArgumentsInfo(bool number_neg, bool pur_mod, bool price_mod, bool data_bak, String data_path,
            Boolean edition_update, bool birthday_remind, String company, int stock_number, decimal mem_receivable,
            decimal supply_payable, decimal between_payable)
        {
            this._number_neg = number_neg;
            this._pur_mod = pur_mod;
            this._price_mod = price_mod;
            this._data_bak = data_bak;
            this._data_path = data_path;
            this._edition_update = edition_update;
            this._birthday_remind = birthday_remind;
            this._company = company;
            this._stock_number = stock_number;
            this._mem_receivable = mem_receivable;
            this._supply_payable = supply_payable;
            this._between_payable = between_payable;
        }
        #region Model
        private bool _number_neg;
        private bool _pur_mod;
        private bool _price_mod;
        private bool _data_bak;
        private string _data_path;
        private bool _edition_update;
        private bool _birthday_remind;
        private string _company;
        private int _stock_number;
        private decimal _mem_receivable;
        private decimal _supply_payable;
        private decimal _between_payable;

        public bool Number_Neg
        {
            set { _number_neg = value; }
            get { return _number_neg; }
        }

        public bool Pur_Mod
        {
            set { _pur_mod = value; }
            get { return _pur_mod; }
        }

        public bool Price_Mod
        {
            set { _price_mod = value; }
            get { return _price_mod; }
        }

        public bool Data_Bak
        {
            set { _data_bak = value; }
            get { return _data_bak; }
        }

        public string Data_Path
        {
            set { _data_path = value; }
            get { return _data_path; }
        }

        public bool Edition_Update
        {
            set { _edition_update = value; }
            get { return _edition_update; }
        }

        public bool Birthday_Remind
        {
            set { _birthday_remind = value; }
            get { return _birthday_remind; }
        }

        public string Company
        {
            set { _company = value; }
            get { return _company; }
        }

        /// <summary>
        /// There is no range check, so zero or a negative value is stored as it is.
        /// </summary>
        public int Stock_Number
        {
            set { _stock_number = value; }
            get { return _stock_number; }
        }

        public decimal Mem_Receivable
        {
            set { _mem_receivable = value; }
            get { return _mem_receivable; }
        }

        public decimal Supply_Payable
        {
            set { _supply_payable = value; }
            get { return _supply_payable; }
        }

        public decimal Between_Payable
        {
            set { _between_payable = value; }
            get { return _between_payable; }
        }
        #endregion Model
    }
}
