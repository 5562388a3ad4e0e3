#!/bin/sh
# Builds and starts the site through run.sh on a fresh database (the auditionbuilder database is
# dropped first), drives its pages with curl as a browser would, and checks the pages and the rows.
cd "$(dirname "$0")/.." || exit 1
B=http://127.0.0.1:8080; T=$(mktemp -d); J=$T/cookies; P=$T/page; pass=0; fail=0
service mariadb start >/dev/null && mariadb -e 'DROP DATABASE IF EXISTS auditionbuilder' || exit 1
sh run.sh > $T/site.log 2>&1 & site=$!
n=0; until curl -sf -o /dev/null $B/Visitor/auditionbuilder.aspx || [ $n -gt 90 ]; do sleep 2; n=$((n+1)); done

get() { curl -s -c $J -b $J "$B/$1" > $P; }
# Posts the last page's form back to $1, with the fields given after it.
post() { u=$1; shift
  vs=$(sed -n 's/.*id="__VIEWSTATE" value="\([^"]*\)".*/\1/p' $P)
  ev=$(sed -n 's/.*id="__EVENTVALIDATION" value="\([^"]*\)".*/\1/p' $P)
  curl -s -c $J -b $J --data-urlencode "__VIEWSTATE=$vs" --data-urlencode "__EVENTVALIDATION=$ev" "$@" "$B/$u" > $P; }
signin() { rm -f $J; get Visitor/auditionbuilder.aspx; post Visitor/auditionbuilder.aspx -d TextBox1=$1 -d Button1=x; }
has() { grep -q "$1" $P; }
sql() { mariadb -N auditionbuilder -e "$1"; }
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
create() { post Directors/Default.aspx -d TextBox1="$1" -d TextBox2=London -d TextBox3="$2" -d TextBox4=2027-02-01 \
  -d TextBox5="About $1" -d Button1=x; }

for page in Directors/Default.aspx Talents/Default.aspx Agents/Default2.aspx; do
  check "$page sends a visitor with no session to sign in" \
    '[ "$(curl -s -o /dev/null -w %{redirect_url} $B/$page)" = $B/Visitor/auditionbuilder.aspx ]'
done

signin 7; get Directors/Default.aspx
check "signed in, the directors' page opens" 'has TextBox5'
create Hamlet 2027-01-05
check "a project is created by the signed-in director and listed" \
  'has "Project Successfully Created" && has "<b>Hamlet</b>" && [ "$(sql "select director_id, place from project")" = "7	London" ]'
create Nodate ""
check "an empty start date gives the error page and stores nothing" \
  'has "<title>Error" && [ "$(sql "select count(*) from project")" = 1 ]'

for i in 2 3 4 5 6 7 8 9; do get Directors/Default.aspx; create P$i 2027-01-05; done
get Directors/Default.aspx
check "the first page lists 8 of 9 projects, with next and last only" \
  '[ $(grep -c "<b>" $P) = 8 ] && has btnnext1 && has btnlast1 && ! has btnprev1 && ! has P9'
post Directors/Default.aspx -d btnnext1=x
check "next shows the 9th project" 'has "<b>P9</b>" && ! has Hamlet && has btnprev1 && ! has btnnext1'
signin 8; get Directors/Default.aspx
check "another director's projects are not listed" '! has "<b>" && ! has btnnext1'

signin 9; get Talents/Default.aspx; first=$(grep -c "<b>" $P); post Talents/Default.aspx -d btnnext1=x
check "a talent sees all projects, 8 a page, and next shows the 9th" '[ $first = 8 ] && has "<b>P9</b>" && ! has Hamlet'
get Talents/Default.aspx; has 'Panel1" style="display:none' && hidden=1
post Talents/Default.aspx -d '__EVENTTARGET=DataList1$ctl01$LinkButton1'
check "apply opens the popup, hidden before" '[ "$hidden" = 1 ] && has "Panel1\" style=\"display:block"'
post Talents/Default.aspx -d sdmsg="I can sing" -d sdbtn=x
check "sending stores the audition of that talent for that project" \
  'has "Audition Successfully Created" && [ "$(sql "select project_id, user_id, audition_desc from audition")" = "2	9	I can sing" ]'

pick() { get Agents/Default2.aspx; post Agents/Default2.aspx -d DropDownList1=$1 -d __EVENTTARGET=DropDownList1; }
row() { post Agents/Default2.aspx -d DropDownList1=2 -d "__EVENTTARGET=GridView1\$ctl02\$LinkButton$1" -D $T/head; }
signin 7; get Agents/Default2.aspx
check "the agent's list is Select Project, then the user's 9 projects" \
  '[ $(grep -c "<option" $P) = 10 ] && grep -m1 "<option" $P | grep -q "\"0\">Select Project" && has Label9'
pick 2
check "choosing a project lists the talents who applied to it" 'has "<td>9</td><td>I can sing</td>" && ! has Label9'
row 1; grep -q "^Location: /Agents/viewprofile.aspx?UID=9" $T/head && profile=1; pick 2; row 2
check "moreinfo and showphotos redirect with the talent's id" \
  '[ "$profile" = 1 ] && grep -q "^Location: /Agents/photo.aspx?PID=9" $T/head'
pick 2; row 3; has 'Panel1" style="display:block' && shown=1
post Agents/Default2.aspx -d DropDownList1=2 -d sdmsg="Call me" -d sdbtn=x
check "sendmail opens the popup and sending stores the message to that talent" \
  '[ "$shown" = 1 ] && has "Successfully Mail Send" && [ "$(sql "select sender_id, receiver_id, mailmsg from mail")" = "7	9	Call me" ]'
post Agents/Default2.aspx -d DropDownList1=0 -d __EVENTTARGET=DropDownList1
check "Select Project shows no rows" '! has "<td>"'
for i in $(seq 20 30); do sql "insert into audition (project_id, user_id, audition_desc) values (3, $i, 'm$i')"; done
pick 3; first=$(grep -c "<td>m" $P); post Agents/Default2.aspx -d DropDownList1=3 -d __EVENTTARGET=GridView1 -d '__EVENTARGUMENT=Page$2'
check "11 applicants are paged 10 and 1" '[ $first = 10 ] && [ $(grep -c "<td>m" $P) = 1 ] && has "<td>m30</td>"'

kill $site; wait $site 2>/dev/null
[ $fail = 0 ] || tail -n 20 $T/site.log
echo "$pass passed, $fail failed"
rm -rf $T; [ $fail = 0 ]
