namespace KentanFutan.EnumInternal
{
    /// <summary>
    /// 事業コード定義クラス
    /// </summary>
    enum JigyoCd
    {
        /// <summary>乳幼児</summary>
        乳幼児 = 10,

        /// <summary>妊産婦</summary>
        妊産婦 = 20,

        /// <summary>重度・一般</summary>
        重度_一般 = 31,

        /// <summary>重度・後期</summary>
        重度_後期 = 32,

        /// <summary>重度・長期</summary>
        重度_長期 = 33,

        /// <summary>ひとり親・親</summary>
        ひとり親_親 = 41,

        /// <summary>ひとり親・児童</summary>
        ひとり親_児童 = 42,

        /// <summary>ひとり親・父母のない児童</summary>
        ひとり親_父母無 = 43,

        /// <summary>市単独</summary>
        市単独 = 60,

        /// <summary>子ども・市単</summary>
        子ども_市単 = 60,

        /// <summary>小学生・市単</summary>
        小学生_市単 = 65,

        /// <summary>身障3級・市単</summary>
        身障3級_市単 = 65,

        /// <summary>老人・市単</summary>
        老人_市単 = 65,

        /// <summary>一人暮らし老人・市単</summary>
        一人暮らし老人_市単 = 65,

        /// <summary>児童生徒・市単独</summary>
        児童生徒_市単 = 65,

        /// <summary>妊産婦・市単独</summary>
        妊産婦_市単 = 70,

        /// <summary>重度一般・市単独</summary>
        重度_一般_市単 = 81,

        /// <summary>重度後期・市単独</summary>
        重度_後期_市単 = 82,

        /// <summary>重度長期・市単独</summary>
        重度_長期_市単 = 83,

        /// <summary>ひとり親・親・市単独</summary>
        ひとり親_親_市単 = 91,

        /// <summary>ひとり親・児童・市単独</summary>
        ひとり親_児童_市単 = 92,

        /// <summary>ひとり親・父母無・市単独</summary>
        ひとり親_父母無_市単 = 93,

        /// <summary>中度一般・市単独</summary>
        中度一般_市単 = 94,

        /// <summary>中度後期・市単独</summary>
        中度後期_市単 = 95,

        /// <summary>寡婦・市単独</summary>
        寡婦_市単 = 96,
    }
}
