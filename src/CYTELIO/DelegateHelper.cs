/*
 * Acts as a shared switchboard of callbacks. One lazily created instance holds public Action
 * fields that other code assigns handlers to, plus matching On methods that callers use to fire
 * them. Each On method passes its arguments straight to its field's delegate and does nothing when
 * no handler is attached, so a publisher can raise an event before any subscriber exists. The
 * WebSocket message handler reaches the image-path callback through Instance.
 */
using System;
using System.Collections.Generic;
namespace CYTELIO
{
    //定义回调
    public class DelegateHelper
    {
        /// <summary>
        /// Holds the single instance that Instance creates; it starts null and is filled on the
        /// first read of Instance.
        /// </summary>
        public static DelegateHelper GetDelegateHelper = null;
        //对象锁定义
        private static readonly object padlock = new object();
        //公开一个静态方法实现单件效果
        public static DelegateHelper Instance
        {
            get
            {
                // The lock makes concurrent first reads create one instance, not two; the return
                // after the lock reads the field that was set inside it.
                lock (padlock)
                {
                    if (CYTELIO.DelegateHelper.GetDelegateHelper == null)
                    {
                        CYTELIO.DelegateHelper.GetDelegateHelper = new CYTELIO.DelegateHelper();
                    }
                }
                return GetDelegateHelper;
            }
        }

        //图片路径
        public Action<int, string> EventSetImagePath;

        /// <summary>
        /// WebSocketHelper calls this with (0, path) for an ordinary matching message, and with (1,
        /// empty string) when the message's fourth field is "delete".
        /// </summary>
        public void OnEventSetImagePath(int index, string strPath)
        {
            if (EventSetImagePath != null)
            {
                EventSetImagePath(index, strPath);
            }
        }

        public Action<string[]> EventUpdateTestValue;
        /// <summary>
        /// The string array is handed to the handler as is, without a copy, so the handler sees the
        /// caller's array.
        /// </summary>
        public void OnEventUpdateTestValue(string[] values)
        {
            if (EventUpdateTestValue != null)
            {
                EventUpdateTestValue(values);
            }
        }

        //PLC 写数据
        public Action<string> EventUpdataPLCDeviceWrite;

        public void OnEventUpdataPLCDeviceWrite(string values)
        {
            if (EventUpdataPLCDeviceWrite != null)
            {
                EventUpdataPLCDeviceWrite(values);
            }
        }

        /// <summary>
        /// Takes a list of string rows plus an index; both reach the handler unchanged.
        /// </summary>
        public Action<List<string[]>,int> EventIngerUpdateTestValue;
        public void OnEventIngerUpdateTestValue(List<string[]> values,int index)
        {
            if (EventIngerUpdateTestValue != null)
            {
                EventIngerUpdateTestValue(values, index);
            }
        }


        //条码扫描完成
        public Action EventScanEnd;

        /// <summary>
        /// Carries no data, so handlers learn only that the event was raised.
        /// </summary>
        public void OnEventScanEnd()
        {
            if (EventScanEnd != null)
            {
                EventScanEnd();
            }
        }


        /// <summary>
        /// This callback and the five refresh callbacks below share one signature: a string map, an
        /// id and a type. The same handler method can therefore be assigned to any of them, while
        /// each On method fires only its own field.
        /// </summary>
        public Action<Dictionary<string,string>, int,int > EventDataGridViewRefresh;
        public void OnEventDataGridViewRefresh(Dictionary<string, string>item,int id,int type)
        {
            if (EventDataGridViewRefresh != null)
            {
                EventDataGridViewRefresh(item, id, type);
            }
        }


        public Action<Dictionary<string, string>, int, int> ProcessDataGridViewRefresh;
        public void OnProcessDataGridViewRefresh(Dictionary<string, string> item, int id, int type)
        {
            if (ProcessDataGridViewRefresh != null)
            {
                ProcessDataGridViewRefresh(item, id, type);
            }
        }

        public Action<Dictionary<string, string>, int, int> OcvTestDataGridViewRefresh;
        public void OnOcvTestDataGridViewRefresh(Dictionary<string, string> item, int id, int type)
        {
            if (OcvTestDataGridViewRefresh != null)
            {
                OcvTestDataGridViewRefresh(item, id, type);
            }
        }

        public Action<Dictionary<string, string>, int, int> WeldingInfoDataGridViewRefresh;
        public void OnWeldingInfoDataGridViewRefresh(Dictionary<string, string> item, int id, int type)
        {
            if (WeldingInfoDataGridViewRefresh != null)
            {
                WeldingInfoDataGridViewRefresh(item, id, type);
            }
        }

        public Action<Dictionary<string, string>, int, int> StackingDataGridViewRefresh;
        public void OnStackingDataGridViewRefresh(Dictionary<string, string> item, int id, int type)
        {
            if (StackingDataGridViewRefresh != null)
            {
                StackingDataGridViewRefresh(item, id, type);
            }
        }
        public Action<Dictionary<string, string>, int, int> SopDataGridViewRefresh;
        /// <summary>
        /// The method name differs from its field, but it fires SopDataGridViewRefresh.
        /// </summary>
        public void OnESopDataGridViewRefresh(Dictionary<string, string> item, int id, int type)
        {
            if (SopDataGridViewRefresh != null)
            {
                SopDataGridViewRefresh(item, id, type);
            }
        }
    }
}
