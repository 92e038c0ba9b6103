using UnityEngine;

namespace Inapp
{
    /// <summary>
    /// Интерфейс, позволяющий удобно парсить покупки
    /// </summary>
    public abstract class IPurchaseParser
    {
        /// <summary>
        /// Construct fills both arrays with equal length. Index i in each refers to the same
        /// catalogue entry, and GetPurchase(int) reads purData by this index.
        /// </summary>
        IParseble[] _purchases;
        PurchasePieceData[] _purData;

        public PurchasePieceData[] purData
        {
            get { return _purData; }
            set { _purData = value; }
        }

        public IParseble[] purchases
        {
            get { return _purchases; }
            set { _purchases = value; }
        }

        ///<summary>Тут находится файл, задающий покупки, а потом сыдельный дочерний класс, который из конфигурационного текста
        ///извлекает информацию. Логика _purchases и _purData состоит в том, что _purchase объекты содержат только логи
        ///прошлых покупок и никакой иной информации. Для удобства console-based, type-safe выборок, создаются _purData. </summary>
        protected abstract void Construct();
    }

}
