namespace ObleTia.WelnoRex
{
    /// <summary>
    /// ＳＸＦファイルを保存変換する際の設定情報を表します。
    /// </summary>
    public abstract class SxfSaveConverterSettings
    {
        /// <summary>
        /// ＳＸＦファイルを保存する時のＳＸＦ形式のバージョンを取得または設定します。
        /// </summary>
        public abstract SxfFileVersion SxfFileVersion { get; set; }

        /// <summary>
        /// 引出線図形を分解して出力するかどうかを取得または設定します。
        /// </summary>
        public abstract bool ExplodeLead { get; set; }

        /// <summary>
        /// バルーン図形を分解して出力するかどうかを取得または設定します。
        /// </summary>
        public abstract bool ExplodeBalloon { get; set; }

        /// <summary>
        /// 寸法図形を分解して出力するかどうかを取得または設定します。
        /// </summary>
        public abstract bool ExplodeDimension { get; set; }

        /// <summary>
        /// クローソイド図形に変換して出力するかどうかを取得または設定します。
        /// </summary>
        public abstract bool ConvertClothoid { get; set; }

        /// <summary>
        /// SXFのバージョンが「3_0existFLANGE」以下の場合、グループのID情報に31桁以上の情報が含まれる場合はワーニングを表示する場合はtrue、
        /// ワーニングを表示しない場合はfalseを設定します。
        /// </summary>
        public abstract bool CheckDrawingAttribute { get; set; }
    }
}
