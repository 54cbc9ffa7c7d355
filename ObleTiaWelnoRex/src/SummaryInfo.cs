namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図面の概要情報を表します。
    /// </summary>
    public abstract class SummaryInfo
    {
        /// <summary>
        /// 題名を取得または設定します。
        /// </summary>
        public abstract string Title { get; set; }

        /// <summary>
        /// 件名を取得または設定します。
        /// </summary>
        public abstract string Subject { get; set; }

        /// <summary>
        /// 作成者を取得または設定します。
        /// </summary>
        public abstract string Author { get; set; }

        /// <summary>
        /// キーワードを取得または設定します。
        /// </summary>
        public abstract string Keywords { get; set; }

        /// <summary>
        /// コメントを取得または設定します。
        /// </summary>
        public abstract string Comments { get; set; }

        /// <summary>
        /// 管理者を取得または設定します。
        /// </summary>
        public abstract string Manager { get; set; }

        /// <summary>
        /// 会社名を取得または設定します。
        /// </summary>
        public abstract string Company { get; set; }

        /// <summary>
        /// カテゴリーを取得または設定します。
        /// </summary>
        public abstract string Category { get; set; }

        /// <summary>
        /// ユーザー定義情報を取得します。
        /// </summary>
        public abstract CustomPropertyCollection CustomProperties { get; }
    }
}
