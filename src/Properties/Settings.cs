/*
 * Exposes the program's configuration through ApplicationSettingsBase. One user-scoped value can
 * be read and written. Four application-scoped service addresses are read-only and take the
 * attribute defaults unless the application config file overrides them.
 */
using System.Configuration;

namespace NORRIZO.Properties
{
    ///=========================================================================
    /// <summary>
    ///   프로그램 설정 : 사용자 설정(가감액)과 서비스 주소
    /// </summary>
    ///-------------------------------------------------------------------------
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance wrapped by Synchronized, so every caller goes through Default and
        /// access from several threads is serialized.
        /// </summary>
        private static readonly Settings pDEFAULT = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return pDEFAULT; }
        }

        //기본 가감액
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SET_BIDTYPE_PLUS
        {
            // Empty string until the user sets it. A value written here is kept for later runs
            // only after Save is called on Default.
            get { return (string)this["SET_BIDTYPE_PLUS"]; }
            set { this["SET_BIDTYPE_PLUS"] = value; }
        }

        //입찰 API 도메인
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://api.bidservice.example/bid2/")]
        public string SET_API_DOMAIN
        {
            // No setter, because application-scoped settings are read-only at run time and can
            // change only through the config file.
            get { return (string)this["SET_API_DOMAIN"]; }
        }

        //순위체크 도메인
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://rank2.rankcheck.example/kw/")]
        public string SET_NV_URL
        {
            get { return (string)this["SET_NV_URL"]; }
        }

        //순위 기록 주소
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://rank2.rankcheck.example/log/show_rank_json.php?kw=")]
        public string SET_RANK_LOG_URL
        {
            get { return (string)this["SET_RANK_LOG_URL"]; }
        }

        //검색광고 API 도메인
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://demo.searchad.naver.com")]
        public string SET_SEARCHAD_URL
        {
            get { return (string)this["SET_SEARCHAD_URL"]; }
        }
    }
}
