/*
 * Maps the category list reply onto public fields rather than properties; Newtonsoft fills fields
 * marked with JsonProperty the same way. The wrapper holds a list of categories, each with its
 * level, name, parent id and id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;


namespace DdjbSdk.Response
{
    /// <summary>
    /// 类目信息响应类
    /// </summary>
    public class PddGoodsCatsGetResponse : PopBaseHttpResponse
    {
        /// <summary>
        /// Null when the reply lacks the wrapper key, so check it before reading GoodsCatsList.
        /// </summary>
        [JsonProperty(PropertyName = "goods_cats_get_response")]
        public GoodsCatsGetResponse GoodsCatsGetResponse;
    }

    /// <summary>
    /// 类目信息响应类
    /// </summary>
    public class GoodsCatsGetResponse
    {

        /// <summary>
        /// 类目列表
        /// </summary>
        [JsonProperty(PropertyName = "goods_cats_list")]
        public List<GoodsCatsListItem> GoodsCatsList;

    }

    /// <summary>
    /// A CatId from here can be sent back as ParentCatId in the category request to fetch the next
    /// level down.
    /// </summary>
    public class GoodsCatsListItem
    {

        /// <summary>
        /// 类目所处等级：1,2,3..
        /// </summary>
        [JsonProperty(PropertyName = "level")]
        public int Level;

        /// <summary>
        /// 类目名称
        /// </summary>
        [JsonProperty(PropertyName = "cat_name")]
        public string CatName;

        /// <summary>
        ///  父类目ID
        /// </summary>
        [JsonProperty(PropertyName = "parent_cat_id")]
        public long ParentCatId;

        /// <summary>
        /// 类目ID
        /// </summary>
        [JsonProperty(PropertyName = "cat_id")]
        public long CatId;

    }
}
