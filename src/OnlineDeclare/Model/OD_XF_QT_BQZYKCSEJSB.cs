/*
 * Carries one record of values as a serializable object with no behaviour. It declares no
 * constructor, so only the default parameterless one exists. That constructor leaves the two ints
 * at 0, and both strings and all ten nullable decimals at null.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Serializable marks every private field, nulls included, for runtime serialization. Renaming
    /// or retyping a field therefore changes the serialized shape.
    /// </summary>
    [Serializable]
    public class OD_XF_QT_BQZYKCSEJSB
    {
	private int _bxh;
	private int _lc;
	private string _ysxfpmc;
	private string _ysxfpdm;
	/// <summary>
	/// These eight amounts are independent fields. No property relates an opening value, a period
	/// value and a closing value to each other, so any such balance must be kept by whatever fills
	/// the record.
	/// </summary>
	private decimal? _qckcwtjgsk;
	private decimal? _dqshwtjgsk;
	private decimal? _qmkcwtjgsk;
	private decimal? _dqzykcwtjgsk;
	private decimal? _qckcwgmj;
	private decimal? _dqgjmj;
	private decimal? _qmkcwgmj;
	private decimal? _wgsl;
	private decimal? _dqzykcwgsk;
	/// <summary>
	/// The total is stored exactly as assigned. It is not summed from the two deduction fields
	/// above, so updating either of those leaves it unchanged.
	/// </summary>
	private decimal? _bqzykcskhj;

	/// <summary>
	/// 报表行号
	/// </summary>
	public int BXH 
	{
		get { return _bxh; }
		set { _bxh = value; }
	}
	/// <summary>
	/// 列次
	/// </summary>
	public int LC 
	{
		get { return _lc; }
		set { _lc = value; }
	}
	/// <summary>
	///  应税消费品名称
	/// </summary>
	public string YSXFPMC 
	{
		get { return _ysxfpmc; }
		set { _ysxfpmc = value; }
	}
	/// <summary>
	/// 应税消费品代码
	/// </summary>
	public string YSXFPDM 
	{
		get { return _ysxfpdm; }
		set { _ysxfpdm = value; }
	}
	/// <summary>
	/// 期初委托加工收回产品（数量）
	/// </summary>
	public decimal? QCKCWTJGSK 
	{
		get { return _qckcwtjgsk; }
		set { _qckcwtjgsk = value; }
	}
	/// <summary>
	/// 当期收回委托加工产品（数量）
	/// </summary>
	public decimal? DQSHWTJGSK 
	{
		get { return _dqshwtjgsk; }
		set { _dqshwtjgsk = value; }
	}
	/// <summary>
	/// 期末库存委托加工产品（数量）
	/// </summary>
	public decimal? QMKCWTJGSK 
	{
		get { return _qmkcwtjgsk; }
		set { _qmkcwtjgsk = value; }
	}
	/// <summary>
	/// 当期准予扣除委托加工产品已纳消费税（数量）
	/// </summary>
	public decimal? DQZYKCWTJGSK 
	{
		get { return _dqzykcwtjgsk; }
		set { _dqzykcwtjgsk = value; }
	}
	/// <summary>
	/// 期初库存外购产品（外购价）
	/// </summary>
	public decimal? QCKCWGMJ 
	{
		get { return _qckcwgmj; }
		set { _qckcwgmj = value; }
	}
	/// <summary>
	/// 当期购进（外购价）
	/// </summary>
	public decimal? DQGJMJ 
	{
		get { return _dqgjmj; }
		set { _dqgjmj = value; }
	}
	/// <summary>
	/// 期末库存外购产品（外购价）
	/// </summary>
	public decimal? QMKCWGMJ 
	{
		get { return _qmkcwgmj; }
		set { _qmkcwgmj = value; }
	}
	/// <summary>
	/// 外购已税数量
	/// </summary>
	public decimal? WGSL 
	{
		get { return _wgsl; }
		set { _wgsl = value; }
	}
	/// <summary>
	/// 当期准予扣除外购产品已纳消费税（数量）
	/// </summary>
	public decimal? DQZYKCWGSK 
	{
		get { return _dqzykcwgsk; }
		set { _dqzykcwgsk = value; }
	}
	/// <summary>
	/// 本期准予扣除税款合计
	/// </summary>
	public decimal? BQZYKCSKHJ 
	{
		get { return _bqzykcskhj; }
		set { _bqzykcskhj = value; }
	}
    }
}
