/*
 * Fills a WinForms TreeView with the company hierarchy stored as flat Sys_CompTree rows, where
 * each row's PNSRSBH holds its parent's NSRSBH. ConstructTreeAll starts from rows whose parent is
 * "-", ConstructTreeChild starts from one given company, and both pass each top node to the
 * private recursive ConstructTree. That method attaches children depth-first from the same
 * in-memory list, loaded once per call. Every node carries its row in Tag, "tn" plus NSRSBH as
 * Name, NSRMC as text, and image 0 from a one-icon ImageList.
 */
namespace Pelbevio.eTax.Common.Public
{
    #region 引用
    using Pelbevio.eTax.Common.BLLFactory;
    using Pelbevio.eTax.Common.Model;
    using System.Collections.Generic;
    using System.Windows.Forms;
    
    #endregion

    /// <summary>
    /// 描述：纳税企业树形结构 <br />
    /// 注意：<br />
    /// 算法说明：<br />
    /// 发布历史：2016-01-10<br />
    /// </summary>
    public class Sys_CompTree
    {
        #region 构造方法

        /// <summary>
        /// 描述：纳税企业树形结构 <br />
        /// 注意：<br />
        /// 发布历史：2016-01-10<br />
        /// </summary>
        public Sys_CompTree()
        {
        }

        #endregion

        #region 方法 纳税企业树

        /// <summary>
        /// 描述：纳税企业树形结构 <br />
        /// 注意：<br />
        /// 发布历史：2016-01-10<br />
        /// </summary>
        /// <param name="tvComp">可视工具栏</param>
        /// <returns></returns>
        public bool ConstructTreeAll(TreeView tvComp)
        {
            //企业图标
            ImageList imageList = new ImageList();
            // A new ImageList with one icon is built on each call, so index 0, used by every node,
            // always refers to that icon.
            imageList.Images.Add(Pelbevio.eTax.Common.Public.Properties.Resources.Sys_Comp);
            tvComp.ImageList = imageList;

            // Clearing first lets repeated calls rebuild the view without duplicating nodes.
            tvComp.Nodes.Clear();
            // All rows are read once; the recursion filters this list in memory with no further
            // queries.
            List<Model.Sys_CompTree> lst = BLLInstance.CreateSys_CompTree().GetModelList(string.Empty);

            // "-" marks a top-level company. A row whose parent tax ID matches no row and is not
            // "-" appears nowhere in the tree.
            List<Model.Sys_CompTree> lstRoots = lst.FindAll(o => o.PNSRSBH == "-");

            foreach (Model.Sys_CompTree item in lstRoots)
            {
                TreeNode root = new TreeNode
                {
                    ImageIndex = 0,
                    Name = string.Format("tn{0}", item.NSRSBH),
                    SelectedImageIndex = 0,
                    Text = item.NSRMC,
                    Tag = item
                };

                tvComp.Nodes.Add(root);
                // ConstructTree reads the parent's row from Tag, so Tag must be set before this
                // call.
                ConstructTree(lst, root);
            }

            tvComp.ExpandAll();

            // The first root is selected when one exists; an empty table leaves no selection and
            // still returns true.
            if (tvComp.Nodes.Count > 0)
                tvComp.SelectedNode = tvComp.Nodes[0];
            return true;
        }

        /// <summary>
        /// 描述：纳税企业树形结构 <br />
        /// 注意：<br />
        /// 发布历史：2016-01-11<br />
        /// </summary>
        /// <param name="tvComp">可视工具栏</param>
        /// <param name="inCurNSRSBH">当前纳税人识别号</param>
        /// <param name="isContainCur">是否包含当前企业</param>
        /// <returns>结构是否正确</returns>
        public bool ConstructTreeChild(TreeView tvComp, string inCurNSRSBH, bool isContainCur = true)
        {
            //企业图标
            ImageList imageList = new ImageList();
            imageList.Images.Add(Pelbevio.eTax.Common.Public.Properties.Resources.Sys_Comp);
            tvComp.ImageList = imageList;
            tvComp.Nodes.Clear();

            List<Model.Sys_CompTree> lst = BLLInstance.CreateSys_CompTree().GetModelList(string.Empty);

            // True shows the current company as the only root with its whole subtree. False shows
            // only its descendants, with its direct children as top-level nodes.
            if (isContainCur)
            {
                Model.Sys_CompTree root = lst.Find(o => o.NSRSBH == inCurNSRSBH);
                if (root == null)
                {
                    // An unknown inCurNSRSBH returns false and leaves the view cleared.
                    return false;
                }

                TreeNode root1 = new TreeNode
                {
                    ImageIndex = 0,
                    Name = string.Format("tn{0}", root.NSRSBH),
                    SelectedImageIndex = 0,
                    Text = root.NSRMC,
                    Tag = root
                };
                tvComp.Nodes.Add(root1);
                List<Model.Sys_CompTree> lst1 = lst.FindAll(o => o.PNSRSBH == inCurNSRSBH);

                foreach (Model.Sys_CompTree root2 in lst1)
                {
                    TreeNode root3 = new TreeNode
                    {
                        ImageIndex = 0,
                        Name = string.Format("tn{0}", root2.NSRSBH),
                        SelectedImageIndex = 0,
                        Text = root2.NSRMC,
                        Tag = root2
                    };
                    root1.Nodes.Add(root3);
                    ConstructTree(lst, root3);
                }
            }
            else
            {
                // Here an unknown inCurNSRSBH just gives an empty tree and a true result.
                List<Model.Sys_CompTree> lst1 = lst.FindAll(o => o.PNSRSBH == inCurNSRSBH);

                foreach (Model.Sys_CompTree root2 in lst1)
                {
                    TreeNode root3 = new TreeNode
                    {
                        ImageIndex = 0,
                        Name = string.Format("tn{0}", root2.NSRSBH),
                        SelectedImageIndex = 0,
                        Text = root2.NSRMC,
                        Tag = root2
                    };
                    tvComp.Nodes.Add(root3);
                    ConstructTree(lst, root3);
                }
            }

            tvComp.ExpandAll();

            if (tvComp.Nodes.Count > 0)
                tvComp.SelectedNode = tvComp.Nodes[0];
            return true;
        }
        
        #region ConstructTree 内部方法 纳税企业树形结构

        /// <summary>
        /// 描述：纳税企业树形结构 <br />
        /// 注意：<br />
        /// 发布历史：<br />
        /// 2016-01-10：初始化代码<br />
        /// </summary>
        /// <param name="lst">企业主表</param>
        /// <param name="root">当前企业</param>
        private void ConstructTree(List<Model.Sys_CompTree> lst, TreeNode root)
        {
            // Tag must hold a Model.Sys_CompTree; otherwise rootcomp is null and the lambda below
            // throws.
            Model.Sys_CompTree rootcomp = root.Tag as Model.Sys_CompTree;
            // Each call scans the whole list, so building costs one full scan per node. Parent
            // links must form no cycle, because nothing tracks visited rows and a row reachable
            // from itself would recurse without end.
            List<Model.Sys_CompTree> lst1 = lst.FindAll(o => o.PNSRSBH == rootcomp.NSRSBH);

            foreach (Model.Sys_CompTree item in lst1)
            {
                TreeNode node = new TreeNode
                {
                    ImageIndex = 0,
                    Name = string.Format("tn{0}", item.NSRSBH),
                    SelectedImageIndex = 0,
                    Text = item.NSRMC,
                    Tag = item
                };
                root.Nodes.Add(node);
                ConstructTree(lst, node);
            }
        }

        #endregion

        #endregion
    }
}
