namespace Liabrary
{
    // What a Zalverio text box or grid column accepts and how it shows it. The designers name the
    // same kinds under several spellings; each spelling maps to one kind.
    public enum enumDataType
    {
        String = 0,
        Text = String,
        VarChar = String,
        Varchar = String,
        VCHAR = String,
        Char = String,
        Character = String,
        Schar = String,
        AllChar = String,
        Normal = String,
        Alfanumeric = 1,
        AlphaNumeric = Alfanumeric,
        Numeric = 2,
        Number = Numeric,
        NumericType = Numeric,
        DataTypeNumeric = Numeric,
        NumericOnly = Numeric,
        Float = Numeric,
        Double = Numeric,
        decimals = Numeric,
        Amount = 3,
        Currency = Amount,
        NumericWithCommas = Amount,
        PercentageOrAmount = Amount,
        Integer = 4,
        Int = Integer,
        INT = Integer,
        BigInteger = Integer,
        BigInt = Integer,
        BIGINT = Integer,
        Date = 5,
        DATE = Date,
        DateType = Date,
        DateString = Date,
        DateTime = 6,
        Datetime = DateTime,
        DateTimeType = DateTime,
        Time = 7,
    }

    // The database a lookup's SQL runs against: the company database (CurrDb) or the common one
    // (Master).
    public enum enumDatabase
    {
        None = 0,
        CurrDb = 1,
        Current = CurrDb,
        Curr = CurrDb,
        Currdb = CurrDb,
        CurrentDatabase = CurrDb,
        Master = 2,
        FGConn = 3,
        LocalDataB = 4,
        Local = LocalDataB,
    }
}

namespace Utility_M
{
    // The same kinds under the older Utility_M names (frmBankEntry's designer).
    public enum enumDataType
    {
        Normal = Liabrary.enumDataType.Normal,
        NumericOnly = Liabrary.enumDataType.NumericOnly,
        Date = Liabrary.enumDataType.Date,
    }

    public enum enumDatabase
    {
        Current = Liabrary.enumDatabase.Current,
    }
}

namespace Liabrary
{
    // Alignment of a text in a printed or painted cell (BaseClass.SetFormat).
    public enum enumAlign
    {
        Default = 0,
        None = Default,
        Left = 1,
        LEFT = Left,
        left = Left,
        align_left = Left,
        Center = 2,
        lnAlignCenter = Center,
        Right = 3,
    }

    public enum enumFontStyle
    {
        Regular = 0,
        Bold = 1,
        Italics = 2,
    }
}
