using Autodesk.Revit.DB;

namespace DradeTia.Revit.Extentions.Calculate.Heating
{
    /// <summary>
    /// Вспомогательный класс с информацией о радиаторе
    /// </summary>
    public class RadiatorSymbolInfo
    {
        /// <summary>
        /// Семейство радиатора
        /// </summary>
        public FamilySymbol symbol;
        /// <summary>
        /// Теоретическая отдаваемая мощность, Ватт
        /// </summary>
        public double Power;
        /// <summary>
        /// Длина, миллиметры
        /// </summary>
        public double Length;

        /// <summary>
        /// Stores the arguments as given, with no null or range checks; Power is in watts and
        /// Length in millimetres, so values from the model are expected to be converted first.
        /// </summary>
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // Throws if symbol is null. Power and Length are formatted with the current culture,
            // so the decimal separator can differ between machines.
            return "symbolId=" + symbol.Id + ";Power=" + Power + ";Length=" + Length;
        }
    }
}
