/*
 * Builds a small TreeLink and checks its shape, the layout of its child controls, how check states
 * pass between parents and children, lookup by node data, and the checked list. Push makes a node
 * the parent for later AddNode calls and Pop returns to the one before, so the call order in Build
 * fixes the shape that every test relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class TreeLinkTests
	{
		// root(1) with a(2) [a1(5)], b(3), c(4), and a second root without data
		static TreeLink Build(Form form, out TreeListNode root)
		{
			var tree = new TreeLink { Dock = DockStyle.Fill };
			form.Controls.Add(tree);
			// Check boxes are needed for the tests that set Checked and CheckState.
			tree.OptionsView.ShowCheckBoxes = true;
			root = tree.AddNode("root", 1);
			tree.Push(root);
			// The third argument becomes the image index, which is 0 for a.
			var a = tree.AddNode("a", 2, 0);
			tree.AddNode("b", 3);
			tree.AddNode("c", 4);
			tree.Push(a);
			tree.AddNode("a1", 5);
			tree.Pop();
			tree.Pop();
			// After two Pops the parent is the top level again, so this node becomes a second root
			// with null data.
			tree.AddNode("no data");
			return tree;
		}

		[Fact]
		public void AddNodeBuildsTheTreeUnderTheCurrentParent()
		{
			using (var form = new Form())
			{
				var tree = Build(form, out var root);
				form.Show();
				Application.DoEvents();
				Assert.Equal(2, tree.Nodes.Count);
				Assert.Equal(new object[] { 2, 3, 4 }, root.Nodes.Select(n => n.Tag).ToArray());
				Assert.Equal(5, root.Nodes[0].Nodes[0].Tag);
				Assert.Equal(0, root.Nodes[0].ImageIndex);
				Assert.Single(tree.Columns);
				// One column, stretched to the tree's width.
				Assert.Equal(tree.Width, tree.Columns[0].Width);
			}
		}

		[Fact]
		public void ChildControlsOfTheTreeAreLaidOut()
		{
			using (var form = new Form { ClientSize = new System.Drawing.Size(300, 200) })
			{
				var tree = Build(form, out var root);
				var bar = new Panel { Dock = DockStyle.Bottom, Height = 20 };
				tree.Controls.Add(bar);
				form.Show();
				Application.DoEvents();
				Assert.Equal(tree.ClientSize.Width, bar.Width);
				// The bottom-docked panel fills the client width and sits its own 20 pixels above
				// the client bottom.
				Assert.Equal(tree.ClientSize.Height - 20, bar.Top);
			}
		}

		[Fact]
		public void CheckingANodeChecksItsChildrenAndSetsItsParent()
		{
			using (var form = new Form())
			{
				var tree = Build(form, out var root);
				TreeListNode a = root.Nodes[0], b = root.Nodes[1], c = root.Nodes[2];

				// Checking a parent checks every descendant, including a1 two levels down.
				root.Checked = true;
				Assert.True(new[] { a, b, c, a.Nodes[0] }.All(n => n.Checked));

				b.Checked = false;
				Assert.Equal(CheckState.Indeterminate, root.CheckState);
				b.Checked = true;
				Assert.Equal(CheckState.Checked, root.CheckState);

				// Unchecking a also clears a1; root then goes Indeterminate and, once b and c
				// follow, Unchecked.
				a.Checked = false;
				Assert.False(a.Nodes[0].Checked);
				b.Checked = false;
				Assert.Equal(CheckState.Indeterminate, root.CheckState);
				c.Checked = false;
				Assert.Equal(CheckState.Unchecked, root.CheckState);
			}
		}

		[Fact]
		public void ALeafsCheckReachesEveryAncestor()
		{
			using (var form = new Form())
			{
				var tree = Build(form, out var root);
				TreeListNode a = root.Nodes[0], b = root.Nodes[1], c = root.Nodes[2], a1 = a.Nodes[0];

				a1.Checked = true;
				Assert.Equal(CheckState.Checked, a.CheckState);
				Assert.Equal(CheckState.Indeterminate, root.CheckState);

				tree.Push(a);
				var a2 = tree.AddNode("a2", 6);
				tree.Pop();
				b.Checked = true;
				c.Checked = true;
				a2.Checked = true;
				// With a1, a2, b and c all checked, every level reads Checked.
				Assert.Equal(CheckState.Checked, root.CheckState);

				// a half-checked child keeps its parent half-checked and its own checks
				a1.Checked = false;
				Assert.Equal(CheckState.Indeterminate, a.CheckState);
				Assert.Equal(CheckState.Indeterminate, root.CheckState);
				b.Checked = false;
				c.Checked = false;
				Assert.Equal(CheckState.Indeterminate, root.CheckState);
				// a2 stays checked, so a half-checked parent does not push its state down.
				Assert.True(a2.Checked);
			}
		}

		[Fact]
		public void IndeterminateSetFromOutsideBecomesChecked()
		{
			using (var form = new Form())
			{
				var tree = Build(form, out var root);
				// Indeterminate written directly becomes Checked and is pushed down to every
				// child.
				root.CheckState = CheckState.Indeterminate;
				Assert.Equal(CheckState.Checked, root.CheckState);
				Assert.True(root.Nodes.All(n => n.Checked));
			}
		}

		[Fact]
		public void FindAndFindByStringLookUpNodesByTheirData()
		{
			using (var form = new Form())
			{
				var tree = Build(form, out var root);
				// Added at the top level after Build, with an enum as its data.
				var day = tree.AddNode("day", DayOfWeek.Monday);

				Assert.Same(root.Nodes[1], tree.Find(3));
				Assert.Same(root.Nodes[1], tree[3]);
				// Find(null) returns the second root, the one added without data.
				Assert.Same(tree.Nodes[1], tree.Find(null));
				Assert.Null(tree.Find(99));
				Assert.Same(root.Nodes[0].Nodes[0], tree.FindByString("5"));
				Assert.Same(day, tree.FindByString("Monday"));
				// an enum matches on its name only: "1" is the root's data, not Monday's number
				Assert.Same(root, tree.FindByString("1"));
				// Only node data is matched, so the second root's text is not found.
				Assert.Null(tree.FindByString("no data"));
			}
		}

		[Fact]
		public void CheckAllAndUnCheckAllSetTheCheckedList()
		{
			using (var form = new Form())
			{
				var tree = Build(form, out var root);
				tree.CheckAll();
				// The order follows the tree depth first: root, a, a1, then b and c; the second
				// root has no entry.
				Assert.Equal(new object[] { 1, 2, 5, 3, 4 }, tree.checkedList.ToArray());
				tree.UnCheckAll();
				Assert.Empty(tree.checkedList);
				tree.Find(3).Checked = true;
				Assert.Equal(new object[] { 3 }, tree.checkedList.ToArray());
			}
		}
	}
}
