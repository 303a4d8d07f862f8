using System;
using System.Collections.Generic;
using Garretor.Middleware.Entities;

namespace Garretor.Middleware
{
    /// <summary>
    /// 针对PLC订阅服务的表面接口，定义连接PLC，读写PLC基础接口，包含UDT传递服务
    /// </summary>
    public interface IPLCManager
    {
        /// <summary>
        /// 当前用户
        /// </summary>
        EQPUserInfo CurrentUserInfo { get; }
        /// <summary>
        /// 当前PLC状态
        /// </summary>
        EQPStatusInfo CurrentStatusInfo { get; }
        /// <summary>
        /// 设备状态
        /// </summary>
        IDictionary<string, UInt16> DicEnumEQPStatus { get; }
        /// <summary>
        /// 上下料状态
        /// </summary>
        IDictionary<string, byte> DicEnumUnitEvent { get; }


        /// <summary>
        /// 是否存在当前Alarm
        /// </summary>
        bool IsCurrentAlarm { get; }
        /// <summary>
        /// 是否存在当前Warning
        /// </summary>
        bool IsCurrentWarning { get; }

        /// <summary>
        /// 初始化
        /// </summary>
        bool   Init();
        /// <summary>
        /// Auto/Manual模式
        /// </summary>
        event EventHandler<bool> OnOperationModeChanged;
        /// <summary>
        /// PLC警报
        /// </summary>
        event EventHandler<EQPAlarmInfo> OnEQPAlarmHappened;
        /// <summary>
        /// PLC状态
        /// </summary>
        event EventHandler<EQPStatusInfo> OnEQPStatusChanged;
        /// <summary>
        /// PLC生产状态上下料状态
        /// </summary>
        event EventHandler<EQPProductInfo> OnEQPUnitChanged;
        /// <summary>
        /// 用户登录登出
        /// </summary>
        event EventHandler<EQPUserInfo> OnEQPLoginoutChanged;

        /// <summary>
        /// 特定Unit与Cell绑定的全局、局部参数
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="UnitNum">unit序号</param>
        /// <param name="CellNum">Cell序号</param>
        IPLCParameterManager<TObject> UnitCell<TObject>(int UnitNum,int CellNum)where TObject : struct,IJobInfo;

        /// <summary>
        /// 主动上传Cell状态数据，配置文件预约值
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="UnitNum"></param>
        /// <param name="CellNum"></param>
        /// <param name="ProductData"></param>
        void SetUnitJobInfo<TObject>(int UnitNum,int CellNum,TObject ProductData) where TObject : struct,IJobInfo;

        /// <summary>
        /// Superseded by SetUnitJobInfo, which also requires TObject to implement IJobInfo.
        /// </summary>
        [Obsolete]
        void SetUnitObject<TObject>(int UnitNum,int CellNum,TObject UnitData) where TObject : struct;

        /// <summary>
        /// 获取specific UnitNum、CellNum数据
        /// </summary>
        /// <typeparam name="TObject">类型应该保持和驱动的预约值一致，不然获取的值会有问题</typeparam>
        /// <param name="UnitNum">Unit序号</param>
        /// <param name="CellNum">Cell</param>
        TObject GetUnitJobInfo<TObject>(int UnitNum, int CellNum) where TObject : struct,IJobInfo;

        /// <summary>
        /// Superseded by GetUnitJobInfo; the struct is read as raw bytes, so its layout must match
        /// the configured driver layout.
        /// </summary>
        [Obsolete]
        TObject GetUnitObject<TObject>(int UnitNum,int CellNum) where TObject : struct;

        /// <summary>
        /// 获取当前单线所有的完成工艺的数据
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <returns>格式1：Cell号，格式2：Unit号，格式3：上下料情况true代表上料，格式4：数据源IP作为区分，格式5：数据实体信息</returns>
        [Obsolete]
        List<(int,int,bool,string, TObject)> GetAllUnitObject<TObject>() where TObject : struct;

        /// <summary>
        /// 获取当前单线所有的完成工艺的数据
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <returns>格式1：Cell号，格式2：Unit号，格式3：上下料情况true代表上料，格式4：数据源IP作为区分，格式5：数据实体信息</returns>
        List<(int, int, bool, string, TObject)> GetAllUnitJobInfo<TObject>() where TObject : struct,IJobInfo;
    }

    /// <summary>
    /// Setter returns the manager itself so calls chain, for example UnitCell&lt;T&gt;(1,
    /// 2).Setter("A", 1).Setter("B", 2).
    /// </summary>
    public interface IPLCParameterManager<TObject> where TObject : struct
    {
        /// <summary>
        /// TValue must match the stored parameter's type.
        /// </summary>
        TValue Getter<TValue>(string ParameterName);
        IPLCParameterManager<TObject> Setter<TValue>(string ParameterName, TValue ParameterValue);
    }
}
