/*
 * Log severity levels, numbered from 0 (Critical) up to 5 (Debug).
 */
namespace Config_RFM_RPT3.utils
{
    public enum Level : int { Critical, Error, Warning, Info, Verbose, Debug }
}
