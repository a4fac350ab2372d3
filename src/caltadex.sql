create table caltadex_media (id integer primary key, MediaName text, MediaUrl text, MediaColumn text, MediaKind text, MediaArea text, MediaRemark text, AddTime datetime, MediaEmail text, ColumnEditor text, MediaAddress text, MediaMark text);
create table caltadex_material (id integer primary key, Title text, Content text, BigClass text, SmallClass text, Tag text, Keyword text, AddTime datetime);
create table caltadex_myarticle (id integer primary key, Title text, Content text, BigClass text, SmallClass text, Tag text, Keyword text, AddTime datetime);
