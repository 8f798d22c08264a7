using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Winton.Apos.Service.Pcl.Function;
using Winton.Core;
using Winton.Core.Base;
using Winton.Lanvivex.Service.Model;
using Winton.Lanvivex.Service.Pcl.Function;
using Winton.Lanvivex.Service.Pcl.Model;
using Winton.Lanvivex.Service.Pcl.ViewModel;

namespace Winton.Lanvivex.Service.Pcl
{
    /// <summary>
    /// 单据业务类型：1单据录入、2单据清单
    /// </summary>
    public interface IBillDataModel<TMaster, TDetail>:IUserResponsed
          where TMaster : IBillWbik1mf
        where TDetail : IBillWbik1dt
    {
        /// <summary>
        /// Master is the header record. Detail is a flat list of rows, while GroupDetail holds rows
        /// split into groups, and both are typed by TDetail.
        /// </summary>
        TMaster Master { get; set; }

        /// <summary>
        /// This has the same shape as FormGroupedDetailModel&lt;T&gt;.GroupTitles, but the groups
        /// here use AppGroupDetailModel&lt;TDetail&gt;.
        /// </summary>
        List<TextValueModel> GroupTitles { get; set; }
        //此处使用的模型类别必须继承IBillWbik1dt
        List<AppGroupDetailModel<TDetail>> GroupDetail { get; set; }
        //此处使用的模型类别必须继承IBillWbik1dt
        List<TDetail> Detail { get; set; }

        /// <summary>
        /// Both Function namespaces are imported, and this qualification pins the reference to the
        /// Apos type even if the Lanvivex Function namespace has a type of the same name.
        /// </summary>
        List<Apos.Service.Pcl.Function.BillUploadImageModel> UploadImages { get; set; }
    }


    /// <summary>
    /// 审批状态
    /// </summary>
    public interface IBillStatus
    {
        bool? K1mf006 { get; set; }

        DateTime? K1mf007 { get; set; }

        /// <summary>
        /// BillStateName and BillStateShortName are separate settable strings, so they must be set
        /// together with BillState to stay consistent with it.
        /// </summary>
        int? BillState { get; set; }
        string BillStateName { get; set; }
        string BillStateShortName { get; set; }
    }







    /// <summary>
    /// 单据业务类型：20 单据输出
    /// </summary>
    public interface IBillOutputModel<TMaster, TDetail>:
        IBillDataModel<TMaster, TDetail>,
        IUserResponse
        where TMaster : IBillWbik1mf
        where TDetail : IBillWbik1dt
    {
        //单位列表
        List<Wbiitut> Units { get; set; }
    }

    /// <summary>
    /// 控制单据界面显示的按钮
    /// </summary>
    public interface IBillDisplayCommand
    {
        /// <summary>
        /// These are get-only, so callers only read them and the implementing type alone decides
        /// the values.
        /// </summary>
        bool IsDisplayEditButton { get; }
        bool IsDisplayCommitButton { get; }
        bool IsDisplayDeleteButton { get; }
    }


    /// <summary>
    /// 单据数据层接口
    /// </summary>
    public interface IBillWbik1dt
    {
        //序号
        string K1dt001 { get; set; }
        //货品分类
        string K1dt002 { get; set; }
        //货号
        string K1dt003 { get; set; }
        /// <summary>
        /// This is a separate string beside K1dt003, so setting one does not update the other. The
        /// same holds for K1dt005d.
        /// </summary>
        string K1dt003d { get; set; }
        //颜色
        string K1dt004 { get; set; }
        //尺码
        string K1dt005 { get; set; }
        string K1dt005d { get; set; }
        //商品描述
        string K1dt006 { get; set; }
        //备注
        string K1dt007 { get; set; }
        //货品属性1
        string K1dt011 { get; set; }
        /// <summary>
        /// Each goods attribute 1 to 3 has three members: the code string, a "d" string and an "n"
        /// decimal?.
        /// </summary>
        string K1dt011d { get; set; }
        decimal? K1dt011n { get; set; }
        //货品属性2
        string K1dt012 { get; set; }
        string K1dt012d { get; set; }
        decimal? K1dt012n { get; set; }
        //货品属性3
        string K1dt013 { get; set; }
        string K1dt013d { get; set; }
        decimal? K1dt013n { get; set; }

        //数量1
        decimal? K1dt101 { get; set; }
        //数量2
        decimal? K1dt102 { get; set; }
        //数量3
        decimal? K1dt103 { get; set; }
        //数量4
        decimal? K1dt104 { get; set; }
        //数量5
        decimal? K1dt105 { get; set; }
        //数量6
        decimal? K1dt106 { get; set; }
        //数量7
        decimal? K1dt107 { get; set; }
        //数量8
        decimal? K1dt108 { get; set; }
        //数量9
        decimal? K1dt109 { get; set; }
        //数量10
        decimal? K1dt110 { get; set; }

        //价格1
        decimal? K1dt201 { get; set; }
        //价格2
        decimal? K1dt202 { get; set; }
        //价格3
        decimal? K1dt203 { get; set; }
        //标签价格
        decimal? K1dt204 { get; set; }
        //成本价格
        decimal? K1dt301 { get; set; }

        //确保 MFxx = DTxxx 格式的数量 MF73 MF74 MF75 MF76 MF77
        int? K1dt302 { get; set; }
        //数量
        int? K1dt303 { get; set; }
        //停留
        int? K1dt304 { get; set; }
        //杀败
        int? K1dt305 { get; set; }
        //存货
        int? K1dt306 { get; set; }

        //标记列1
        bool? K1dt401 { get; set; }
        //标记列2
        bool? K1dt402 { get; set; }
        //标记列
        bool? K1dt403 { get; set; }
        bool? K1dt404 { get; set; }
        bool? K1dt405 { get; set; }

        //单号
        string K1dt501 { get; set; }
        //退货原因
        string K1dt502 { get; set; }
        //备注
        string K1dt503 { get; set; }
        //备注
        string K1dt504 { get; set; }
        //备注
        string K1dt505 { get; set; }
        //备注
        string K1dt506 { get; set; }
        //备注
        string K1dt507 { get; set; }
        //备注
        string K1dt508 { get; set; }

        // 关联ID
        Guid? K1dt601 { get; set; }
        // 关联ID
        Guid? K1dt602 { get; set; }
        // 关联ID
        Guid? K1dt603 { get; set; }

        //组ID
        Guid? K1dt700 { get; set; }

        // 定义不明确日期
        DateTime? K1dt701 { get; set; }

        // 定义不明确日期
        DateTime? K1dt702 { get; set; }

        // 定义不明确日期
        DateTime? K1dt703 { get; set; }

        // 定义不明确日期
        DateTime? K1dt704 { get; set; }

        //图片ID
        Guid? K1dt800 { get; set; }

        /// <summary>
        /// Unlike the other members this one is get-only, so it cannot be assigned through this
        /// interface. HasProductDesc below is settable.
        /// </summary>
        bool? HasProductPicture { get; }


        //系统图片ID
        int? Imge004 { get; set; }

        bool? HasProductDesc { get; set; }

        /// <summary>
        /// 合计组名
        /// </summary>
        string GroupValue { get; set; }

        /// <summary>
        /// 合计组名的说明 (群组标题)
        /// </summary>
        string GroupDesc { get; set; }

        //规则101的码：标题、值、类型 (贴纸码或条码)
        string T1dt101Title { get; set; }
        string T1dt101Value { get; set; }
        int? T1dt101Type { get; set; }
    }
}
