/*
 * Paging request types built on FreeSql's BasePagingInfo, plus column layout settings for a paged
 * table. page and limit are aliases for PageNumber and PageSize, so binding either name sets the
 * same state. In the generic form, the filter object travels as the JSON text models, and model
 * rebuilds it from that text.
 */
using FreeSql.Internal.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Model
{
    public class PageRequest<T> : BasePagingInfo where T : new()
    { 
        public int page
        {
            get => this.PageNumber;
            set => this.PageNumber = value;
        }

        public int limit
        {
            get => this.PageSize;
            set => this.PageSize = value;
        }       

        public string colName { get; set; }
        public string colContent { get; set; } = "";
        public string models { get; set; }
        public T model
        {
            get
            {
                // Each read parses models anew, so edits to the returned object are lost unless it
                // is assigned back through the setter. A blank models yields a fresh new T().
                return string.IsNullOrWhiteSpace(models) ? new T() : JsonConvert.DeserializeObject<T>(models, new JsonSerializerSettings()
                {
                    Error = (obj, args2) => {
                        // Marking each error handled stops Json.NET from throwing, so partly
                        // invalid text can come back as a partly filled object.
                        args2.ErrorContext.Handled = true;
                    }
                }
                );
            }
            set            {
                // Serializing into models keeps the JSON text as the single stored state that the
                // getter reads.
                models = JsonConvert.SerializeObject(value);
            }
        }
    }


    public class PageRequest : BasePagingInfo
    {
        
        public int page
        {
            get => this.PageNumber;
            set => this.PageNumber = value;
        }

        public int limit
        {
            get => this.PageSize;
            set => this.PageSize = value;
        }       
       
    }


    public class PulicSelectPageSetResponse
    {
        public string Title { get; set; }
        public string TableUrl { get; set; }
        public string QueryField { get; set; } //查询条件
        public List<PageTableCol> TableCols { get; set; }

    }

    public class PageTableCol
    {
        /// <summary>
        /// These defaults are strings, including "200" and "true", not numbers or booleans. hide
        /// has no default and starts as null.
        /// </summary>
        public string align { get; set; } = "center";
        public string title { get; set; }
        public string field { get; set; }
        public string minWidth { get; set; } = "200";
        public string filtershow { get; set; } = "true";
        public string filter { get; set; } = "true";
        public string hide { get; set; }
        public bool? edit { get; set; }
    }
}
