/*
 * Holds a titled, grouped detail set: group titles plus groups that each carry their own detail
 * list. ForeachGroupItem walks every detail item across groups in group order. New() sets
 * GroupDetail to an empty list but leaves GroupTitles null. The callback can stop the whole walk
 * early by returning false.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using Winton.Core;

namespace Winton.Lanvivex.Service.Pcl.Function
{
    /// <summary>
    /// 标题-明细，大标头下分组表头，分组明细的结构
    /// 这里有公共定义，公共方法
    /// 公共定义：生成方法
    /// 公共方法：遍历明细
    /// </summary>
    /// <typeparam name="T">组明细的模型类型,若不需要明细 可T= object无法分析时填null,系统默认为此模型</typeparam>
    public class FormGroupedDetailModel<T>
    {
        /// <summary>
        /// 每个组的标题
        /// </summary>
        [JsonProperty]
        public List<TextValueModel> GroupTitles { get; set; }
        /// <summary>
        /// 分组明细
        /// </summary>
        [JsonProperty]
        public List<FormGroupedDetailGroup<T>> GroupDetail { get; set; } 
        /// <summary>
        /// 实例化，都要实例化明细，否则会报异常
        /// </summary>
        /// <returns></returns>
        public static FormGroupedDetailModel<T> New()
        {
            return new FormGroupedDetailModel<T>()
            {
                GroupDetail = new List<FormGroupedDetailGroup<T>>()
            };
        }
        /// <summary>
        /// 遍历所有明细时使用的方法，使用实体：WBW0004
        /// </summary>
        /// <param name="callback"></param>
        public void ForeachGroupItem(Func<T, bool> callback)
        {
            // Nothing runs when IsNoItem reports that GroupDetail has no items.
            if (this.GroupDetail.IsNoItem())
            {
                return;
            }
            bool canExec = true;
            foreach (FormGroupedDetailGroup<T> g in this.GroupDetail)
            {
                // This flag is checked at the start of each group, so a false from the callback
                // ends the traversal at the next group boundary instead of only leaving the inner
                // loop. Example: with groups [a, b] and [c], a false on a means b and c are never
                // visited.
                if (canExec == false)
                {
                    return;
                }
                // Groups whose Detail has no items are skipped without calling the callback.
                if (!g.Detail.IsNoItem())
                {
                    foreach (T item in g.Detail)
                    {
                        if (!callback(item))
                        {
                            canExec = false;
                            break;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 一个分组包含：标题与明细集
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class FormGroupedDetailGroup<T>
    {
        public string GroupTitleValue { get; set; }
        public List<T> Detail { get; set; }
    }
}
