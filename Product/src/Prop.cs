/*
 * A dialog for editing one product's activity settings. Each public m_ property reads live from
 * its control, while its setter fills the control and also stores the value in the matching
 * underscore snapshot field. The caller sets the properties, plus m_id, m_username and m_passwd,
 * before showing the dialog. ok_btn_Click compares live values with the snapshots and sends at
 * most one change through a fresh Session after logging in. It then copies what it sent into the
 * snapshots, so pressing OK again with no edits sends nothing.
 */
using System;
using System.Windows.Forms;

namespace Product
{
    public partial class Prop : Form
    {
        /// <summary>
        /// Passed to every Session call and never snapshotted or compared.
        /// </summary>
        public string m_id, m_username, m_passwd;
        /// <summary>
        /// The getter always reformats the picker as yyyy-MM-dd, but the snapshot keeps the string
        /// exactly as passed. The two compare equal only when the caller passes that same form. The
        /// snapshot is written before DateTime.Parse, so an unparseable or null value still changes
        /// _begin before the parse throws.
        /// </summary>
        public string m_begin
        {
            get
            {
                return this.begin_dt.Value.ToString("yyyy-MM-dd");
            }
            set
            {
                this._begin = value;
                this.begin_dt.Value = DateTime.Parse(value);
            }
        }
        public string m_end
        {
            get
            {
                return this.end_dt.Value.ToString("yyyy-MM-dd");
            }
            set
            {
                this._end = value;
                this.end_dt.Value = DateTime.Parse(value);
            }
        }
        /// <summary>
        /// A plain text pass-through: the snapshot and the box hold the same string until the user
        /// edits the box.
        /// </summary>
        public string m_xg_attr
        {
            get
            {
                return this.xg_attr_tb.Text;
            }
            set
            {
                this._xg_attr = value;
                this.xg_attr_tb.Text = value;
            }
        }

        public string m_xg_price
        {
            get
            {
                return this.xg_price_tb.Text;
            }
            set
            {
                this._xg_price = value;
                this.xg_price_tb.Text = value;
            }
        }
        /// <summary>
        /// Works the same way as m_begin: it reformats on read, and the snapshot is written before
        /// the parse.
        /// </summary>
        public string m_xs_attr
        {
            get
            {
                return this.xs_attr_dt.Value.ToString("yyyy-MM-dd");
            }
            set
            {
                this._xs_attr = value;
                this.xs_attr_dt.Value = DateTime.Parse(value);
            }
        }
        public string m_xs_price
        {
            get
            {
                return this.xs_price_tb.Text;
            }
            set
            {
                this._xs_price = value;
                this.xs_price_tb.Text = value;
            }
        }
        public string m_discount
        {
            get
            {
                return this.discount_tb.Text;
            }
            set
            {
                this._discount = value;
                this.discount_tb.Text = value;
            }
        }
        public string m_discount_attr
        {
            get
            {
                return this.discount_attr_tb.Text;
            }
            set
            {
                this._discount_attr = value;
                this.discount_attr_tb.Text = value;
            }
        }
        /// <summary>
        /// The getter checks the buttons in the order 0 to 3 and returns "" when none is checked.
        /// The setter checks nothing for a value outside "0"–"3", so the previous selection stays
        /// while the snapshot holds the new value.
        /// </summary>
        public string m_team_prop
        {
            get
            {
                if (this.team_prop_0.Checked) return "0";
                if (this.team_prop_1.Checked) return "1";
                if (this.team_prop_2.Checked) return "2";
                if (this.team_prop_3.Checked) return "3";
                return "";
            }
            set
            {
                this._team_prop = value;
                if ("0" == value) this.team_prop_0.Checked = true;
                if ("1" == value) this.team_prop_1.Checked = true;
                if ("2" == value) this.team_prop_2.Checked = true;
                if ("3" == value) this.team_prop_3.Checked = true;
            }
        }
        /// <summary>
        /// The values last loaded or last sent. ok_btn_Click decides what to send by comparing
        /// these with the live properties.
        /// </summary>
        public string
            _begin, _end,
            _xg_attr, _xg_price,
            _xs_attr, _xs_price,
            _discount, _discount_attr,
            _team_prop;
        public Prop()
        {
            InitializeComponent();
        }

        private void Prop_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the modal dialog only hides it, so the instance and its snapshots survive for
            // reuse. It is not cancelled and hidden by hand: under Mono a modal dialog ended by
            // hiding leaves its owner disabled.
        }

        /// <summary>
        /// Ends a modal ShowDialog with Cancel. The controls keep any edits and the snapshots are
        /// not restored.
        /// </summary>
        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ok_btn_Click(object sender, EventArgs e)
        {
            // Each branch logs in just before its single call, so a click that sends nothing never
            // logs in.
            Session session = new Session();
            this.action_label.Visible = true;
            try
            {
                
                // A changed mode takes priority. Only the call for the newly selected mode is
                // sent, and other edits wait. For example, switching from "1" to "2" while dates
                // also changed sends only set_xs.
                if (_team_prop != m_team_prop)
                {
                    // Closing the activity updates no field snapshots.
                    if (m_team_prop == "0")
                    {
                        session.login(m_username, m_passwd);
                        session.close_huodong(m_id);
                    }
                    else if (m_team_prop == "1")
                    {
                        session.login(m_username, m_passwd);
                        session.set_xg(
                            m_id, m_xg_attr, m_xg_price
                            );
                        this._xg_attr = m_xg_attr;
                        this._xg_price = m_xg_price;
                    }
                    else if (m_team_prop == "2")
                    {
                        session.login(m_username, m_passwd);
                        session.set_xs(
                            m_id, m_xs_attr, m_xs_price
                            );
                        this._xs_attr = m_xs_attr;
                        this._xs_price = m_xs_price;
                    }
                    else if (m_team_prop == "3")
                    {
                        session.login(m_username, m_passwd);
                        session.set_discount(
                            m_id, m_discount, m_discount_attr
                            );
                        this._discount = m_discount;
                        this._discount_attr = m_discount_attr;
                    }
                    // Also runs when the selection is "" and no branch sent anything.
                    this._team_prop = m_team_prop;
                }
                else
                {
                    // With the mode unchanged, only the first changed group is sent, in the order
                    // dates, xg, xs, discount. A group is sent even when it does not match the
                    // selected mode.
                    if (_begin != m_begin || _end != m_end)
                    {
                        action_label.Visible = true;
                        session.login(m_username, m_passwd);
                        session.set_date(
                            m_id, m_begin, m_end
                            );
                        this._begin = m_begin;
                        this._end = m_end;
                    }
                    else if (_xg_attr != m_xg_attr || _xg_price != m_xg_price)
                    {
                        session.login(m_username, m_passwd);
                        session.set_xg(
                            m_id, m_xg_attr, m_xg_price
                            );
                        this._xg_attr = m_xg_attr;
                        this._xg_price = m_xg_price;
                    }
                    else if (_xs_attr != m_xs_attr || _xs_price != m_xs_price)
                    {
                        session.login(m_username, m_passwd);
                        session.set_xs(
                            m_id, m_xs_attr, m_xs_price
                            );
                        this._xs_attr = m_xs_attr;
                        this._xs_price = m_xs_price;
                    }
                    else if (_discount != m_discount || _discount_attr != m_discount_attr)
                    {
                        session.login(m_username, m_passwd);
                        session.set_discount(
                            m_id, m_discount, m_discount_attr
                            );
                        this._discount = m_discount;
                        this._discount_attr = m_discount_attr;
                    }
                }

                // Reached only if no call threw. It closes a modal dialog with OK, and the success
                // message appears even when nothing was sent.
                this.DialogResult = DialogResult.OK;
                MessageBox.Show("修改成功，请刷新");
            }
            catch (Exception ex)
            {
                // The failing branch's snapshots stay old, so the next OK retries the same call.
                // DialogResult is not set to OK here.
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
            finally
            {
                // Hides the status label whether the work succeeded or threw.
                this.action_label.Visible = false;
            }
        }
    }
}
