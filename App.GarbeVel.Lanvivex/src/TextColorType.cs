/*
 * Declares two enumerations: four text color kinds and six field kinds.
 */
namespace App.GarbeVel.Lanvivex {
    public enum TextColorType { MAIN, TEXT, UNACTIVE, ERROR }

    public enum ViewFieldType { STRING, YMD, TEXT, QUALITY, UNITPRICE, MONEY }
}
