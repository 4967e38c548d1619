/*
 * Lists outpatient blood transfusion requests for one approval level and lets the user view,
 * approve and submit them. The level comes from the constructor's type string: "1" works on the
 * Spysbh approver fields, "2" on the Kzr000 fields and "3" on the Ywkspr fields. Bind is the one
 * refresh path: it builds a filter from the search panel, fetches through the shared _handler,
 * drops some emergency requests and binds the result to the grid. Approving and submitting both
 * re-read the selected request by its number and weigh the patient's same-day total volume,
 * converted to ml, against 800 and 1600. Either action ends by calling Bind again.
 */
#region



using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using com.obvivio.his.model.extdto;
using Com.Obvivio.PubSystem.Common.Util;


#endregion


namespace Com.Obvivio.OutpatientEMR.Apply
{
    /// <summary>
    /// 输血申请（查询）控件类
    /// </summary>
    public partial class CtrlBloodQuery : Com.Obvivio.PubSystem.ResidentControl.ResidentControl
    {
        /// <summary>
        /// Used by every query and update here; each lookup goes through getBloodApplyList with a
        /// partly filled DTO as the filter.
        /// </summary>
        private BloodApplyHandler _handler = new BloodApplyHandler();
        /// <summary>
        /// Approval level, compared against "1", "2" and "3" throughout; another value skips all
        /// level checks and writes no approver fields.
        /// </summary>
        private string _type = "1";
        /// <param name="type">单据类型</param>
        public CtrlBloodQuery(string type)
        {
            InitializeComponent();
            _type = type;
            // The ValueChanged handlers are already wired by InitializeComponent, so changing
            // these two values can itself trigger Bind before the explicit call below.
            dtInputStart.Value = DateTime.Now.AddDays(-3);
            dtInputEnd.Value = DateTime.Now;
            Bind();
            
        }
        /// <summary>
        /// 查看申请单内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg_BloodView.CurrentRow == null)
                {
                    MessageBox.Show("请先选中申请单");
                    return;
                }
                string sqdh00 = Convert.ToString(dg_BloodView.CurrentRow.Cells[SQDH00.Index].Value);
                FrmBloodApply frm = new FrmBloodApply(sqdh00,true);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 在界面上绑定数据
        /// </summary>
        private void Bind()
        {
            try
            {
                Xk_sxsq00ExtDTO dto = new Xk_sxsq00ExtDTO();
                // A non-blank request number takes precedence, and the name box is then ignored;
                // with both blank neither filter field is set.
                if (txtSqdh.Text.Trim() != "")
                {
                    dto.Sqdh00 = txtSqdh.Text;
                }
                else {
                    dto.Brxm00 = txtName.Text;
                }

                // Both ends are sent as yyyyMMdd day strings, so the time of day in the pickers
                // has no effect.
                dto.Sqrq01 = dtInputStart.Value.ToString("yyyyMMdd");
                dto.Sqrq02 = dtInputEnd.Value.ToString("yyyyMMdd");
                dto.Shlx00 = _type;
                dto.Mzzybz = "门诊";
                // Levels 1 and 2 see only requests from the logged-in user's department; level 3
                // is not limited by department.
                if ((_type == "1") || (_type == "2")) {
                    dto.Sqks00 = Convert.ToInt32(CommonUIUtil.GetCurUserContext().getLoginBmbh00());
                }

                // Only rbChecked is read, so the two radio buttons act as a single
                // approved/unapproved switch.
                if (rbChecked.Checked)
                {
                    dto.Sfsh00 = "1";
                }
                else
                {
                    dto.Sfsh00 = "0";
                }

                ArrayList list = _handler.getBloodApplyList(dto);
               
                if (list != null && list.Count > 0)
                {
                    // Walks backwards so that removing an entry does not shift the entries still
                    // to be visited.
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        Xk_sxsq00ExtDTO sxsq00ExtDTO = list[i] as Xk_sxsq00ExtDTO;

                        if (!rbChecked.Checked)
                        {
                            // Only the unapproved list is filtered, and only emergency requests:
                            // level 2 keeps those whose same-day total is at least 800, and level
                            // 3 keeps those at least 1600; level 1 keeps all of them.
                            if (sxsq00ExtDTO.Sxsqyt == "紧急用血")
                            {
                                double? sumNum = GetAllSxslForJjyx(sxsq00ExtDTO.Sqdh00);
                                // Example: a total of 1000 passes this test for both levels, but
                                // the next test then removes the entry at level 3. A null total
                                // makes both comparisons false, so the entry stays.
                                if ((sumNum < 800) && ((_type == "2") || (_type == "3")))
                                {
                                    list.Remove(sxsq00ExtDTO);
                                }
                                if ((sumNum < 1600) && (_type == "3"))
                                {
                                    list.Remove(sxsq00ExtDTO);
                                }
                            }
                        }
                        
                    }
                }

                // The ArrayList is bound directly; columns match DTO properties by
                // DataPropertyName because AutoGenerateColumns is off.
                dg_BloodView.DataSource = list;
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// 加载程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlBloodQuery_Load(object sender, EventArgs e)
        {
               
        }
        /// <summary>
        /// 获取输血量为毫升的总量
        /// </summary>
        /// <param name="sqdh00"></param>
        /// <returns></returns>
        private double? GetAllSxslForJjyx(string sqdh00)
        {
            // Starts at 0, so an unknown request number returns 0 and never triggers the emergency
            // filtering.
            double? sxll = 0;
            Xk_sxsq00ExtDTO dto = new Xk_sxsq00ExtDTO();
            dto.Sqdh00 = sqdh00;
            // This first lookup only serves to find the patient (Brid00) and the request date
            // (Sqrq00) behind the number.
            ArrayList list = _handler.getBloodApplyList(dto);
            if (list != null && list.Count>0) {
                Xk_sxsq00ExtDTO sxsq00ExtDTO = list[0] as Xk_sxsq00ExtDTO;
                Xk_sxsq00ExtDTO dtoY = new Xk_sxsq00ExtDTO();
                dtoY.Brid00 = sxsq00ExtDTO.Brid00;
                dtoY.Sqrq00 = sxsq00ExtDTO.Sqrq00;
                // Fetches that patient's outpatient requests for the same date with Shlx00 "0" and
                // Sfsh00 "1"; unlike GetAllSxsl, the looked-up request's own quantity is not
                // added.
                dtoY.Shlx00 = "0";
                dtoY.Sfsh00 = "1";
                dtoY.Mzzybz = "门诊";
                ArrayList yList = _handler.getBloodApplyList(dtoY);
                if (yList != null && yList.Count>0) {
                    foreach (Xk_sxsq00ExtDTO yliteam in yList)
                    {
                        // Units other than "ml" and "U" are not counted; if a counted item has a
                        // null quantity, the nullable sum becomes null and stays null.
                        if (yliteam.Sxdw00 == "ml")
                        {
                            sxll = sxll + yliteam.Sxsl00;
                        }
                        if ((yliteam.Sxdw00 == "U") && (yliteam.Sxcf00 != "滤白冷沉淀凝血因子"))
                        {
                            // Example: 2 U plus 300 ml gives 2*100 + 300 = 500.
                            sxll = sxll + yliteam.Sxsl00 * 100;  
                        }
                    }
                }
                
            }
            return sxll;
        }

        /// <summary>
        /// 判断总量超过800ml，则提交时提示
        /// </summary>
        /// <param name="sqdh00"></param>
        /// <returns></returns>
        private double? GetAllSxsl(string sqdh00)
        {
            double? sxll = 0;
            Xk_sxsq00ExtDTO dto = new Xk_sxsq00ExtDTO();
            dto.Sqdh00 = sqdh00;
            ArrayList list = _handler.getBloodApplyList(dto);
            if (list != null && list.Count>0) {
                Xk_sxsq00ExtDTO sxsq00ExtDTO = list[0] as Xk_sxsq00ExtDTO;
                // Requests for this component, or measured in "治疗量", count as 0, and the patient's
                // other requests are then not summed at all.
                if ((sxsq00ExtDTO.Sxcf00 == "滤白冷沉淀凝血因子") || (sxsq00ExtDTO.Sxdw00 == "治疗量")) {
                    return 0;
                }
                // The request's own quantity is added first, then the same-day items found below.
                // Example: own 4 U (400) plus another 500 ml gives 900, which is over the 800
                // limit.
                if (sxsq00ExtDTO.Sxdw00 == "ml")
                {
                    sxll = sxll + sxsq00ExtDTO.Sxsl00;
                }
                if ((sxsq00ExtDTO.Sxdw00 == "U") && (sxsq00ExtDTO.Sxcf00 != "滤白冷沉淀凝血因子"))
                {
                    sxll = sxll + sxsq00ExtDTO.Sxsl00*100;  
                }

                Xk_sxsq00ExtDTO dtoY = new Xk_sxsq00ExtDTO();
                dtoY.Brid00 = sxsq00ExtDTO.Brid00;
                dtoY.Sqrq00 = sxsq00ExtDTO.Sqrq00;
                dtoY.Shlx00 = "0";
                dtoY.Sfsh00 = "1";
                dtoY.Mzzybz = "门诊";
                ArrayList yList = _handler.getBloodApplyList(dtoY);
                if (yList != null && yList.Count > 0)
                {
                    foreach (Xk_sxsq00ExtDTO yliteam in yList)
                    {
                        if (yliteam.Sxdw00 == "ml")
                        {
                            sxll = sxll + yliteam.Sxsl00;
                        }
                        if ((yliteam.Sxdw00 == "U") && (yliteam.Sxcf00 != "滤白冷沉淀凝血因子"))
                        {
                            sxll = sxll + yliteam.Sxsl00 * 100;
                        }
                    }
                }
            }
            return sxll;
        }
        
        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAudit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg_BloodView.CurrentRow == null)
                {
                    MessageBox.Show("请先选中申请单");
                    return;
                }
                // The number is taken from the grid, but the state checks below use a fresh copy
                // read from the handler.
                string sqdh00 = Convert.ToString(dg_BloodView.CurrentRow.Cells[SQDH00.Index].Value);

                Xk_sxsq00ExtDTO dto = new Xk_sxsq00ExtDTO();
                dto.Sqdh00 = sqdh00;

                ArrayList list = _handler.getBloodApplyList(dto);
                if (list != null&&list.Count>0) {
                   
                    Xk_sxsq00ExtDTO sxsq00ExtDTO = list[0] as Xk_sxsq00ExtDTO;
                    // Each level refuses only when its own approver field is filled; approvals at
                    // other levels are not checked.
                    if (sxsq00ExtDTO.Spysbh != null && _type == "1")
                    {
                        MessageBox.Show("该申请单上级医生已经审批");
                        return;
                    }
                    if (sxsq00ExtDTO.Kzr000 != null && _type == "2")
                    {
                        MessageBox.Show("该申请单科主任已经审批");
                        return;
                    }
                    if (sxsq00ExtDTO.Ywkspr != null && _type == "3")
                    {
                        MessageBox.Show("该申请单医务科已经审批");
                        return;
                    }
                    
                    Xk_sxsq00ExtDTO upDto = new Xk_sxsq00ExtDTO();
                    upDto.Sqdh00 = sqdh00;
                    // Same flag as the submit update; only the fields set on upDto are given,
                    // together with the number.
                    upDto.Opflag = "2";
                    if (_type == "1")
                    {
                        // Level 1 records name, staff number, date and time; level 2 the same in
                        // the Kzr fields; level 3 records the staff number, date and time but no
                        // name.
                        upDto.Shysxm = CommonUIUtil.GetCurUserContext().getBm_ygbm00_zwxm00();
                        upDto.Spysbh = Convert.ToInt32(CommonUIUtil.GetCurUserContext().getBm_ygbm00_ygbh00());
                        upDto.Yssprq = DateTime.Now.ToString("yyyyMMdd");
                        upDto.Ysspsj = DateTime.Now.ToString("HH:mm:ss");

                    }
                    else
                        if (_type == "2")
                        {
                            upDto.Kzrxm0 = CommonUIUtil.GetCurUserContext().getBm_ygbm00_zwxm00();
                            upDto.Kzr000 = Convert.ToInt32(CommonUIUtil.GetCurUserContext().getBm_ygbm00_ygbh00());
                            upDto.Kzrrq0 = DateTime.Now.ToString("yyyyMMdd");
                            upDto.Kzrsj0 = DateTime.Now.ToString("HH:mm:ss");
                        }
                        else
                            if (_type == "3")
                            {
                                upDto.Ywkspr = Convert.ToInt32(CommonUIUtil.GetCurUserContext().getBm_ygbm00_ygbh00());
                                upDto.Sprq00 = DateTime.Now.ToString("yyyyMMdd");
                                upDto.Spsj00 = DateTime.Now.ToString("HH:mm:ss");
                            }


                    // The approval is saved before the volume checks, so the checks below only
                    // decide whether submission is offered.
                    _handler.bloodApplyOperate(upDto);

                    double? num = GetAllSxsl(sqdh00);
                    // At these volumes no submit prompt appears, because btnCommit_Click would
                    // refuse the same levels: level 1 at 800 or more, levels 1 and 2 at 1600 or
                    // more.
                    if ((num >= 800) && (_type == "1"))
                    {
                        MessageBox.Show("审核成功！");
                        Bind();
                        return;
                    }
                    if ((num >= 1600) && ((_type == "1") || (_type == "2")))
                    {
                        MessageBox.Show("审核成功！");
                        Bind();
                        return;
                    }
                    // Sqzt00 comes from the copy read before the update; any value other than "0"
                    // counts as already submitted.
                    if (sxsq00ExtDTO.Sqzt00 != "0")
                    {
                        MessageBox.Show("审核成功,该病人已提交！");
                        Bind();
                        return;
                    }
                    
                    DialogResult dr = MessageBox.Show("审核成功, 是否要提交该输血申请单?", "提交输血申请单",
                                                      MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        // Calls the submit handler with null arguments; it reads the grid's
                        // current row again, which is still the row just approved.
                        btnCommit_Click(null,null);
                    }
                    Bind();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }

        private void dg_BloodView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Re-enabled on every click, then disabled again only when the row has a number
                // and its status is not "0".
                btnCommit.Enabled = true;
             
                string sqdh00 = Convert.ToString(dg_BloodView.CurrentRow.Cells[SQDH00.Index].Value);
                // Reads the hidden SQZT00 column, so that column must stay in the grid even though
                // it is not shown.
                string sqzt00 = Convert.ToString(dg_BloodView.CurrentRow.Cells[SQZT00.Index].Value);

                if (!string.IsNullOrEmpty(sqdh00))
                {
                    if (sqzt00 != "0")
                    {
                        btnCommit.Enabled = false;
                    }
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg_BloodView.CurrentRow == null)
                {
                    MessageBox.Show("请先选中申请单");
                    return;
                }
                string sqdh00 = Convert.ToString(dg_BloodView.CurrentRow.Cells[SQDH00.Index].Value);
                Xk_sxsq00ExtDTO dto = new Xk_sxsq00ExtDTO();
                dto.Sqdh00 = sqdh00;
                ArrayList list = _handler.getBloodApplyList(dto);
                if (list != null && list.Count > 0)
                {
                    Xk_sxsq00ExtDTO sxsq00ExtDTO = list[0] as Xk_sxsq00ExtDTO;
                    // Rejects when the stored status is anything but "0", whatever the button
                    // state in the grid was.
                    if ((sxsq00ExtDTO.Sqzt00 != "0"))
                    {
                        MessageBox.Show("该病人已经提交!");
                        return;
                    }
                    double? sxsl00 = GetAllSxsl(sqdh00);
                    int? spysbh = sxsq00ExtDTO.Spysbh;
                    int? kzr000 = sxsq00ExtDTO.Kzr000;
                    int? ywkspr = sxsq00ExtDTO.Ywkspr;
                   
                    // Volume limits are checked before the approval checks. Example: at level 1 a
                    // 900 ml day is sent up to the department head even if the request has no
                    // level-1 approval yet. Level 3 has no volume limit.
                    if ((sxsl00 >= 800) && (_type == "1"))
                    {
                        MessageBox.Show("该病人当天输血量大于800ml (1U=100ml),需经过科主任提交!");
                        return;
                    }
                    // Example: 1200 ml at level 2 passes both limits and then still needs Kzr000
                    // to be filled.
                    if ((sxsl00 >= 1600) && ((_type == "1") || (_type == "2")))
                    {
                        MessageBox.Show("该病人当天输血量大于1600ml (1U=100ml),需经过医务科提交!");
                        return;
                    }

                    // Only the current level's own approval is required; the approvals of lower
                    // levels are not checked.
                    if ((spysbh==null)&&(_type == "1"))
                    {
                        MessageBox.Show("该申请单上级医生未审批,不能提交");
                        return;
                    }
                    if ((kzr000==null)&&(_type == "2"))
                    {
                        MessageBox.Show("该申请单科主任未审批,不能提交");
                        return;
                    }
                    if ((ywkspr==null)&&(_type == "3"))
                    {
                        MessageBox.Show("该申请单医务科未审批,不能提交");
                        return;
                    }
                    
                    Xk_sxsq00ExtDTO upDto = new Xk_sxsq00ExtDTO();
                    upDto.Sqdh00 = sqdh00;
                    upDto.Opflag = "2";
                    // 单据状态  0 暂存 1  提交
                    upDto.Sqzt00 = "1";
                   
                    _handler.bloodApplyOperate(upDto);
                    MessageBox.Show("提交成功！");
                    Bind();
                }
                else
                {
                    // Reached when the number from the grid no longer matches a stored request.
                    MessageBox.Show("提交失败,未找到该申请单!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butDateQuery_Click(object sender, EventArgs e)
        {
            Bind();

        }

        /// <summary>
        /// Radio buttons in one container uncheck each other, so this event fires whenever the user
        /// switches between the two buttons, and one handler covers both directions.
        /// </summary>
        private void rbUnCheck_CheckedChanged(object sender, EventArgs e)
        {
            Bind();
        }

        private void dtInputEnd_ValueChanged(object sender, EventArgs e)
        {
            // Every date change queries again at once, so stepping through a date fires one query
            // per change.
            Bind();
        }

        private void dtInputStart_ValueChanged(object sender, EventArgs e)
        {
            Bind();
        }

    }
}
