using UnityEngine;

namespace Inapp
{
    /// <summary>
    /// One catalogue entry in store form, turned into PurchasePieceData on request.
    /// </summary>
    public interface IParseble
    {
        /// <summary>
        /// Преобразует данные покупки в объект PurchasePieceData
        /// </summary>
        /// <returns>Returns "Parsed" object.</returns>
        PurchasePieceData Parsed();

        void SetPrice(string price);
    }
}
