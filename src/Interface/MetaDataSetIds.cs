/*
 * Identifies each metadata field, grouped by a category prefix; the values run without gaps from 0
 * to 0x22, written partly in decimal.
 */
namespace pelvavio.Interface
{
    public enum MetaDataSetIds
    {
        TAGS_LABEL = 0,
        TAGS_RATINGS = 1,
        TAGS_KEYWORD = 2,
        DESCRIPTION_DESCRIPTION = 3,
        DESCRIPTION_TITLE = 4,
        DESCRIPTION_COPYRIGHT = 5,
        CONTACT_CREATOR = 6,
        CONTACT_JOB = 7,
        CONTACT_ADDRESS = 8,
        CONTACT_CITY = 9,
        CONTACT_STATE = 10,
        CONTACT_COUNTRY = 11,
        CONTACT_POSTALCODE = 12,
        CONTACT_EMAIL = 13,
        CONTACT_PHONE = 14,
        CONTACT_WEBSITE = 15,
        CONTENT_HEADLINE = 0x10,
        CONTENT_SUBJECT = 0x11,
        CONTENT_GENRE = 0x12,
        CONTENT_SCENE = 0x13,
        /// <summary>
        /// The decimal 20 is 0x14, which keeps the numbering unbroken.
        /// </summary>
        CONTENT_LOCATION = 20,
        CONTENT_COUNTRYCODE = 0x15,
        CONTENT_DESCRIPTIONWRITER = 0x16,
        ORIGIN_DATE = 0x17,
        ORIGIN_CITY = 0x18,
        ORIGIN_STATE = 0x19,
        ORIGIN_COUNTRY = 0x1a,
        ORIGIN_JOB = 0x1b,
        ORIGIN_INSTRUCTIONS = 0x1c,
        ORIGIN_PROVIDER = 0x1d,
        ORIGIN_SOURCE = 30,
        ORIGIN_RIGHTSUSAGETERM = 0x1f,
        CATEGORIES_CATEGORIES = 0x20,
        CATEGORIES_SUPPLEMENTAL = 0x21,
        /// <summary>
        /// Shares the TAGS prefix, but it is numbered after every other category.
        /// </summary>
        TAGS_XAP_LABEL = 0x22,
        /// <summary>
        /// 0x23 is 35, the number of field ids above, one more than the highest.
        /// </summary>
        SET_ID_COUNT = 0x23
    }
}
